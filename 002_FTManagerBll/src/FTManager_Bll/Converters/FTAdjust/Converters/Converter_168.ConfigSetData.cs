/*
 * Unpacks a received byte block into the fields of Ajuste.Config by walking it from the start with
 * one integer cursor that every read takes by ref, so each value begins where the one before it
 * ended. Most fields are 16-bit integers turned into doubles and scaled by 0.1, 0.01 or 0.001 to
 * restore fixed decimals. Groups of flags, tables and sub-objects are cut out as fixed-size slices
 * and handed to the *_SetData helpers of this partial class. Loops over Config arrays consume as
 * many values as those arrays hold, so their lengths are part of the byte layout. Two fuel-flow
 * totals are held back until the end, because their decimal scale is chosen from AuxOutFlags2,
 * which is decoded partway through. A failure reaches the caller after the fields read before it
 * have already been written.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System.Collections;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /*******************************************
         * Metodo para converter dados recebidos do dispositivo FW 168 para a classe de Configuração
         *******************************************/
        void ConfigSetData(ByteArray buffer)
        {
            // Any exception raised while reading is caught and thrown again to the caller.
            // Assignments already made to Ajuste.Config are not undone, so a decode that fails
            // partway leaves the configuration holding new values up to the failing field and old
            // values after it.
            try
            {
                // The cursor starts at 0, so the buffer must begin with the engine flags. Every
                // read below advances this one variable, which makes the order of statements the
                // byte layout itself: adding, removing or reordering a single read shifts every
                // field that follows and silently mislabels them all.
                int index = 0;

                // The engine flags arrive as one 8-byte slice. The cursor moves past the whole
                // slice in this call, so the next read starts right after it whatever the helper
                // does with the bytes.
                this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The 192-byte injection angle table comes next, ahead of all the scalar fields
                // that follow it.
                this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 192));

                // The raw count is scaled to hundredths: a raw 250 gives 2.5.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Integer fields assigned straight from ToShort keep the raw 16-bit value with no
                // scaling.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref index);

                // The 64-byte ignition angle table sits between the hard cut RPM and the cylinder
                // count in the layout.
                this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref index, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref index);
                // The raw unsigned value is cast straight to the enum. A number with no named
                // member is kept as it is rather than rejected, unlike the fields below that go
                // through TryParseEnum.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref index);
                // ToUShort keeps raw values from 32768 to 65535 positive, where ToShort would give
                // negatives for the same bytes.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref index);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref index);
                // Tenths: a raw 75 becomes 7.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Thousandths: a raw 1500 becomes 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The 48-byte wheel gap table is read as a single slice after the tooth settings.
                this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref index, 48));

                // The edition mode flags take a 2-byte slice.
                this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref index);
                Ajuste.Config.StartRPM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The launch control flags take a 2-byte slice between the two-step values and the
                // bank output numbers.
                this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref index);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref index);
                // One unsigned value is read per FiringOrder slot, so the array's Length decides
                // how many bytes are consumed here. An array of a different length moves every
                // later field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref index);
                // The 4-byte throttle flags are followed by the opening limit in tenths and two
                // groups of gains, each group kept as raw integers with no scaling.
                this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref index);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref index);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref index);
                // The Borb and Pedal max/min pairs are stored as raw integers, four pairs read in
                // a fixed order.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref index);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref index);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref index);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref index);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref index);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref index);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref index);
                // The idle flags take a 2-byte slice ahead of the idle step and frequency values.
                this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref index);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref index);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref index);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref index) * 0.1;
                // Tenths: a raw 250 becomes 25.0.
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The dead times are in thousandths: a raw 850 becomes 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref index);
                // The first 8-byte aux out flags block is read here. Three more blocks of the same
                // size appear further down under other names.
                this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                // Each of the two Eletro groups holds a high value, a low value and a compensation
                // value in tenths, group 1 then group 2.
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Thousandths: a raw 2500 becomes 2.5.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Four single bytes follow, read through the indexer with a post-increment, so the
                // cursor moves by exactly one per value instead of going through ToShort.
                Ajuste.Config.WheelBias = buffer[index++];
                Ajuste.Config.WheelPeak = buffer[index++];
                Ajuste.Config.CamBias = buffer[index++];
                Ajuste.Config.CamPeak = buffer[index++];
                // The two trim values are in thousandths, low first and then high.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The AC group mixes a TPS limit in tenths, two raw RPM limits, an enrichment in
                // tenths and a raw delay.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref index);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref index);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref index);
                // The boost TPS points are in tenths and the PWM value is raw.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref index);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref index);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref index);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The first nitro group reads its TPS points in tenths, then a raw PWM value and a
                // minimum temperature in tenths.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref index);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The burnout group reads two raw RPMs, the ignition degrees and enrichment in
                // tenths, and a raw disable RPM.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref index);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref index);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref index);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref index);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The slice length comes from AlertasFlagsType.SIZE_BYTES. Changing that constant
                // changes how far the cursor jumps and therefore where every later field is read.
                this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref index, AlertasFlagsType.SIZE_BYTES));
                // Tenths: a raw 125 becomes 12.5.
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The idle PID gains are stored as raw integers.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref index);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref index);
                // These idle control values are converted to double without scaling, so a raw 50
                // stays 50.
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref index));
                // The auxiliary idle group mixes tenths for start-up, temperature and enrichment
                // with raw RPM values.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Tenths: a raw 15 becomes 1.5.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The slice length comes from WheelFlagsType.SIZE_BYTES, with the same effect on
                // later fields as the alert flags above.
                this.WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref index, WheelFlagsType.SIZE_BYTES));
                // Front and rear wheels share one pattern: teeth and width raw, then height, rim
                // and slick height in tenths.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The drive shaft teeth count and the two boost blade and divider pairs are
                // unscaled.
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref index));
                // Hundredths: a raw 410 becomes 4.1.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // The drive shaft wheel follows the same width, height, rim and slick pattern as
                // the front and rear wheels.
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref index));
                // The GearRPMDrop array's Length sets how many unsigned values are read here.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref index);
                // Both delays are in hundredths: a raw 35 becomes 0.35.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Each GearSpeedRatio entry is an unsigned raw value in hundredths: a raw 325
                // gives 3.25. A ushort times a double is already a double, so no Convert call is
                // needed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref index) * 0.01;
                // All three values are in tenths.
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The gear ramps take a 20-byte slice.
                this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref index, 20));
                // Thousandths: a raw 1200 becomes 1.2.
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref index));
                // GearQtde goes through Convert.ToInt32 instead of being converted to double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref index));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref index);
                // Tenths, like the matching two-step fields read earlier.
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref index);

                // Each GearAnalogLevels entry is read unsigned and scaled to hundredths: a raw 480
                // gives 4.8.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.01;

                // Two more single bytes are read through the indexer, each moving the cursor by
                // one.
                Ajuste.Config.WheelPeakLo = buffer[index++];
                Ajuste.Config.CamPeakLo = buffer[index++];

                // The ShiftAlertOutRpmGear array's Length sets how many raw values are read here.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Hundredths: a raw 150 becomes 1.5.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref index);

                // The lambda loop temperature and gains are in tenths, and the cut target is in
                // thousandths.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The two total-flow values are read in their place in the layout but stored only
                // at the end. The divisor that sets their decimals depends on AuxOutFlags2, which
                // is decoded further down.
                double inj_BankA_TotalFlow_StateVal = Convert.ToDouble(buffer.ToShort(ref index));
                double inj_BankB_TotalFlow_StateVal = Convert.ToDouble(buffer.ToShort(ref index));

                // The loop time and RPM bounds are kept unscaled.
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref index));

                // The raw short goes to TryParseEnum together with the current FuelType instead of
                // being cast, unlike WheelType above.
                Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref index), Ajuste.Config.FuelType);

                // A single raw RPM comes first, then one raw value per slot of ShiftAlertRpmGear.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref index);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // The divider is raw and the idle target is in thousandths.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // TwoStepSensor is decoded through TryParseEnum with its current value, the same
                // way as FuelType.
                Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToShort(ref index), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref index));

                // The pro nitro flags take a 2-byte slice.
                this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2)); // BYTE0 e BYTE1

                // Both TPS thresholds are in tenths.
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Two delay arrays are read back to back, each in hundredths. The length of the
                // first array also decides where the second one starts.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Tenths: a raw 300 becomes 30.0.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The fuel-flow scaling at the end of this method reads
                // Ajuste.Config.AuxOutFlags2, so this 8-byte slice is decoded here, ahead of that
                // step, in the order the layout gives.
                this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The time-based output values mix hundredths for times, tenths for TPS and raw
                // values for RPM, drive shaft and speed.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The two-step PWM, enrichment and retard values are in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The nitro RPM bounds are raw, and the ramp and gear change output times are in
                // hundredths.
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;


                // The ProNitroReturnDelay array's Length sets how many hundredths values are read
                // here.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Tenths: a raw 120 becomes 12.0.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Each wheelie stage reads height and yaw rate in tenths, followed by a retard in
                // tenths and a ramp in hundredths, or by a duration in hundredths.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // The nitro on/off delays and ramps are all in hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // The cut levels and RPM or speed ranges are kept unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref index));
                // The lock time is in tenths and the remaining two-step limits are raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref index));

                // The injection and lambda sensor flags take a 4-byte slice.
                this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                // Delay and duration are in hundredths, timing is in tenths and the cut level is
                // raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref index));
                // The waste gate targets, pressures and gains are in thousandths, TPS limits are
                // in tenths and the off delay is in hundredths.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The output frequency is the one raw integer in this waste gate group.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref index);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The waste gate flags take a 4-byte slice before the maximum pressures.
                this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Three per-gear arrays are read one after another: durations raw, ignition in
                // tenths, cut levels raw. Each loop's count is its own array's Length.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // The gain is raw, the lock time is in hundredths and both forces are in
                // thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The third 8-byte aux out flags block.
                this.AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The launch delay is in thousandths, PWM in tenths, frequency raw and both EGT
                // alert values in tenths.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The two bytes are reversed before building the BitArray, whose bit 0 is the
                // lowest bit of its first byte. Bits 0 to 7 therefore come from the second
                // received byte and bits 8 to 15 from the first. Example: received bytes 0x01,
                // 0x02 become 0x02, 0x01, which sets bit 1 and bit 8.
                var tmpProNitroBits = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());
                // Only as many bits as ProNitro_Stages_EN holds are copied. The BitArray has 16
                // bits, so an array longer than 16 would make Get throw
                // ArgumentOutOfRangeException.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = tmpProNitroBits.Get(i);

                // Hundredths: a raw 250 becomes 2.5.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Both values are in thousandths.
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The WSTGT_Target_Fast_Gear array's Length sets how many thousandths values are
                // read.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The pulse time is in hundredths, the RPM raw and the pre-launch target in
                // thousandths.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Accel_Filter_Level goes through TryParseEnum with its current value, like
                // FuelType.
                Ajuste.Config.Accel_Filter_Level = FTManager_Bll.Util.Extensions.TryParseEnum<Config.AccelFilterEnum>(buffer.ToShort(ref index), Ajuste.Config.Accel_Filter_Level);
                // Speed, frequency and teeth window are kept unscaled.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref index));

                // These two bytes are reversed and split into bits the same way as the pro nitro
                // stage bits, with the same 16-bit limit on the array length.
                var tmpAdjustChanger_EN_Bits = new BitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                    Ajuste.Config.Adjust_Changer_EN[i] = tmpAdjustChanger_EN_Bits.Get(i);

                // Four per-gear arrays follow, each sized by its own Length: duration raw,
                // ignition in tenths, cut raw and detect delay raw.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                    Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // The speed and cut values are raw, and the ETC maximum is in tenths.
                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The sample count and filter frequency are raw, and the Q factor is in
                // hundredths: a raw 71 gives 0.71.
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // The timeout and PWM are in tenths and the attempt count is raw.
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The frequency is a raw integer and the duty is in tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref index);
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The fourth 8-byte aux out flags block.
                this.AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The protection time is raw and the wheel lock speed is in hundredths.
                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;


                // The traction control flags take an 8-byte slice before the traction control
                // limits.
                this.TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The minimum RPM and speeds are raw, the slip and lock times are in tenths and
                // the table count is raw.
                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref index));

                // This loop counts to the constant Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather
                // than the array's Length as the other loops do. The two must agree: a shorter
                // array throws IndexOutOfRangeException, and a longer one leaves its trailing
                // entries untouched.
                for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The reaction level and cut are raw, and the retard and ETC maxima are in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Eight 2-byte slices, one per generic output, each passed together with the
                // existing GenericOutput object it belongs to, in order 1 to 8.
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref index, 2));
                this.GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref index, 2));

                // Both idle start positions are in tenths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // All nine traction PID gains are in thousandths: a raw 1250 gives 1.25.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The loop time and lock RPM are raw, and the lock time is in tenths.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                // The level and range are raw, and the limit is in tenths.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Thousandths: a raw 200 becomes 0.2.
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Multiplying first and converting afterwards gives the same value as the usual
                // convert-then-scale order, since a short times 0.1 is already a double.
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                // The four pump and return K values are kept raw.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref index));

                // Eight mechanical fuel stages of 22 bytes each, 176 bytes in all, each passed
                // with its existing stage object.
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref index, 22));
                this.MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref index, 22));

                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref index) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref index) * 0.01);
                
                // The second nitro group uses the same scaling as the first: TPS, temperature and
                // two-step values in tenths, RPM raw, times in hundredths.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref index);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Hundredths: a raw 50 becomes 0.5.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // Four 16-byte VVTI blocks, 64 bytes in all: intake then exhaust for set 1,
                // followed by intake then exhaust for set 2.
                this.VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref index, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref index, 16));
                this.VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 16));


                // Both teeth counts are raw, the ETC opening is in tenths and the timeout is raw.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref index));

                // The cam sync teeth table takes a 32-byte slice and goes to the existing table
                // object.
                this.CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref index, 32));

                // Tenths: a raw 15 becomes 1.5.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Four 40-byte cam sensor blocks, 160 bytes in all, in the same intake and exhaust
                // order as the VVTI blocks. They are the last bytes this method reads.
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref index, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref index, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref index, 40));
                this.CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref index, 40));


                // The divisor defaults to 1, so a decimal setting that matches neither TwoDec nor
                // OneDec leaves the raw total as it is.
                double inj_BankA_FuelFlow_Factor = 1;

                // The flag value is compared with the enum members cast to int. TwoDec picks 100
                // and OneDec picks 10.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == (int)(AuxOutFlagsType.Inj_BankA_FuelFlow_DecQttyEnum.TwoDec))
                    inj_BankA_FuelFlow_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == (int)(AuxOutFlagsType.Inj_BankA_FuelFlow_DecQttyEnum.OneDec))
                    inj_BankA_FuelFlow_Factor = 10;

                // Bank B repeats the same choice using its own flag, so the two banks can have
                // different decimals.
                double inj_BankB_FuelFlow_Factor = 1;

                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == (int)(AuxOutFlagsType.Inj_BankB_FuelFlow_DecQttyEnum.TwoDec))
                    inj_BankB_FuelFlow_Factor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == (int)(AuxOutFlagsType.Inj_BankB_FuelFlow_DecQttyEnum.OneDec))
                    inj_BankB_FuelFlow_Factor = 10;

                // Worked example: a raw 1234 becomes 12.34 with TwoDec, 123.4 with OneDec and 1234
                // otherwise. The divisor is always 1, 10 or 100, so this division never divides by
                // zero.
                Ajuste.Config.InjBankA_TotalFlow = (inj_BankA_TotalFlow_StateVal / inj_BankA_FuelFlow_Factor);
                Ajuste.Config.InjBankB_TotalFlow = (inj_BankB_TotalFlow_StateVal / inj_BankB_FuelFlow_Factor);

            }
            catch (Exception ex)
            {
                // The caught exception is passed on to the caller, so the caller sees the same
                // exception type the failing read raised.
                throw ex;
            }
        }
    }
}
