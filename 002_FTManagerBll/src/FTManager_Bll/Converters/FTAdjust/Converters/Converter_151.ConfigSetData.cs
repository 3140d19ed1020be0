/*
 * Decodes one fixed-layout binary configuration block into the fields, tables and flag groups of
 * Ajuste.Config, reading the buffer front to back with a single cursor, idx. Scalar fields are
 * read as 16-bit or single-byte values and most are multiplied by a decimal factor (0.1, 0.01 or
 * 0.001) to get engineering units. Flag groups and tables are cut out as fixed-size sub-arrays and
 * handed to the matching *_SetData helpers, which fill the rest of the configuration. The order of
 * reads is the layout itself, so inserting, removing or resizing any read shifts every field after
 * it. The two injector bank flows are the one exception to immediate assignment: they are held
 * until the second auxiliary flag block has been decoded, because that block decides how they are
 * scaled.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config from buffer as a side effect and returns nothing. The buffer must
        /// start at the first byte of the block and hold at least as many bytes as the reads below
        /// consume, and the sizes of the arrays in Ajuste.Config must match the counts in the
        /// layout, because several loops take their length from those arrays.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Assignments happen one by one as the cursor moves, so if a read fails partway (for
            // example, because the buffer is shorter than the layout), every field before that
            // point already holds its new value and the rest keep their old ones.
            try
            {
                // idx is the only read position for the whole method. Every ToShort, ToUShort and
                // SubArrayFromRefIdx call receives it by reference, and the running totals in the
                // trailing comments assume each call moves it past exactly the bytes it used.
                int idx = 0;

                // The 8-byte engine flag block comes first, at offset 0. The helper gets only its
                // own slice, so it decodes bits relative to the start of that slice and not the
                // whole buffer.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // 192 bytes of injection-angle table follow the engine flags. That size is fixed
                // here, so if the table's shape changes in the configuration, this count must
                // change with it or every later field will be misread.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
                Ajuste.Config.RotaryTimeSplit = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);	//2 - 0.01  = 2
                // Read as a plain signed 16-bit value with no scaling, so a raw 9000 is 9000 rpm.
                // Fields assigned straight from ToShort like this keep their integer value.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx); 	                        //2 - 1     = 4
                // The ignition-angle table occupies the next 64 bytes, bringing the cursor to 68
                // before the cylinder count.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);	                        //2 - 1     = 70
                // The 16-bit value is cast directly to the sync-sensor enum. A C# enum cast does
                // not check that the number is a defined member, so an unknown code is stored as
                // an unnamed enum value rather than rejected.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);    //2 - 1     = 72
                // Read as unsigned, so values from 0 to 65535 are possible here, unlike the signed
                // reads used for most neighbours.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);	                        //2 - 1     = 74
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);		                        //2 - 1     = 76
                // Tenths of a degree: a raw 125 gives 12.5, and a raw -30 gives -3.0 because
                // ToShort is a signed read.
                Ajuste.Config.AdditionalToothAngle = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);	//2 - 0.1   = 78
                // Thousandths: a raw 500 gives 0.5. The same 0.001 factor is used further on for
                // pressures and gains stored with three decimals.
                Ajuste.Config.GapThreshold = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);		//2 - 0.001 = 80
                Ajuste.Config.TeethOneAlignment = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);     //2 - 0.1   = 82
                // 48 bytes of gap table sit between the tooth-alignment value and the edition-mode
                // flags, moving the cursor from 82 to 130.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));  //48
                // A 2-byte flag word decoded by its own helper; only its width matters to the
                // cursor here.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));  //2
                // Pressure is held in thousandths, so a raw 3500 becomes 3.5.
                Ajuste.Config.MaxPress = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                   //2 - 0.001 = 134
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);                                                 //2         = 136
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);                                               //2         = 138
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);				                //2    = 140
                Ajuste.Config.TwoStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);	        //2 - 0.1 = 142
                Ajuste.Config.TwoStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                //2 - 0.1 = 144
                Ajuste.Config.TwoStepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                //2 - 0.1 = 146
                // Launch-control flags take 2 bytes and sit between the two-step enrichment and
                // the bank output counts; their position is fixed by this order.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                              //2       = 148
                // Bank A and B output counts are raw integers with no scaling.
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);                                            //2       = 150
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);                                            //2       = 152
                // injBankAFlow and injBankBFlow hold the raw total-flow values for banks A and B. They are read
                // further on but only scaled at the end, once the decimal-count flags from
                // AuxOutFlags2 are known.
                double injBankAFlow, injBankBFlow;
                // The number of firing-order entries comes from the length of the FiringOrder
                // array, not from the buffer, so the array must already be sized to the layout (8
                // entries for the offsets in the trailing comments to line up). Each entry is read
                // unsigned.
                for (int t = 0; t < Ajuste.Config.FiringOrder.Length; t++)
                    Ajuste.Config.FiringOrder[t] = buffer.ToUShort(ref idx);                                    //2 * 8 = 160
                // The throttle/ETC flag block is 4 bytes wide, twice the size of the other 2-byte
                // flag words around it.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));                                 //4     = 164
                // Maximum throttle opening in tenths: a raw 850 gives 85.0.
                Ajuste.Config.ETC_MaxTpsOpen = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2-0.1 = 166
                // The ETC controller gains and code are stored as raw signed integers; unlike the
                // lambda and wastegate gains later on, no decimal factor is applied.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);                                               //2     = 168
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);                                               //2     = 170
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);                                               //2     = 172
                Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);                                               //2     = 174
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);                                               //2     = 176
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);                                               //2     = 178
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);                                               //2     = 180
                // This run of sixteen raw 16-bit values (throttle body and pedal limits, max and
                // min for channels A and B) is read in a fixed max-then-min order per channel;
                // swapping two lines would swap the limits.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);                                              //2     = 182
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);                                              //2     = 184
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);                                              //2     = 186
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);                                              //2     = 188
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);                                              //2     = 190
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);                                              //2     = 192
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);                                              //2     = 194
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);                                              //2     = 196
                Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);                                              //2     = 198
                Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);                                              //2     = 200
                Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);                                              //2     = 202
                Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);                                              //2     = 204
                // Idle flags are a 2-byte word cut out before the idle step, frequency and
                // reaction values it precedes in the layout.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                       //2     = 206
                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);                                                //2     = 208
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);                                       //2     = 210
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);                                      //2     = 212
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;                                       //2 * 0.1 = 214
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;                                       //2 * 0.1 = 216
                // These five startup and fast-injection values all use tenths, so a raw 1000 reads
                // as 100.0.
                Ajuste.Config.FastInjDeltaMaxTps_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);         //2 * 0.1 = 218
                Ajuste.Config.FastInjDeltaMaxTps_50 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1 = 220
                Ajuste.Config.FastInjColdPercent = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);           //2 * 0.1 = 222
                Ajuste.Config.StartUpIgnition = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1 = 224
                Ajuste.Config.StartUpInjectionTpsMax = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);       //2 * 0.1 = 226
                // Injector dead times are in thousandths: a raw 1250 gives 1.25.
                Ajuste.Config.InjDeadTime_A = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);              //2 * 0.001 = 228
                Ajuste.Config.InjDeadTime_B = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);              //2 * 0.001 = 230
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);                                       //2         = 232
                // The first 8-byte auxiliary-output flag block. Three more blocks of the same
                // width are read later, each by its own helper, and they are not interchangeable.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                                     //8         = 240
                // The two electro-fan channels each have a high temperature, low temperature and
                // fuel compensation, all in tenths, read channel 1 first then channel 2.
                Ajuste.Config.EletroHiTemp_1 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 242
                Ajuste.Config.EletroLoTemp_1 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 244
                Ajuste.Config.EletroFuelComp_1 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 246
                Ajuste.Config.EletroHiTemp_2 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 248
                Ajuste.Config.EletroLoTemp_2 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 250
                Ajuste.Config.EletroFuelComp_2 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 252
                // Map-output high and low limits in thousandths, read high before low.
                Ajuste.Config.MapOutputHi = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                //2 * 0.001 = 254
                Ajuste.Config.MapOutputLo = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                //2 * 0.001 = 256
                // Single-byte reads: the indexer returns the byte at idx and the post-increment
                // moves the cursor by one, unlike the two-byte moves of ToShort.
                Ajuste.Config.WheelBias = buffer[idx++];                                                        //1         = 257
                Ajuste.Config.WheelPeak = buffer[idx++];                                                        //1         = 258
                Ajuste.Config.CamBias = buffer[idx++];                                                          //1         = 259
                Ajuste.Config.CamPeak = buffer[idx++];                                                          //1         = 260
                // The per-cylinder trim pressure limits for low and high MAP use thousandths, like
                // the other pressure values.
                Ajuste.Config.InjCylTrim_LoMap = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);           //2 * 0.001 = 262
                Ajuste.Config.InjCylTrim_HiMap = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);           //2 * 0.001 = 264
                // The air-conditioning block mixes units: the TPS threshold and enrichment are in
                // tenths, while both RPM limits and the delay are raw integers.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1   = 266
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);                                 //2         = 268
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);                                  //2         = 270
                Ajuste.Config.AC_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                    //2 * 0.1   = 272
                Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);                                               //2         = 274
                // The two VTEC RPM thresholds are raw values, read lower bound first.
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);                               //2         = 276
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);                                //2         = 278
                // Boost TPS outputs at 0 and 100 use tenths, while the PWM value after them is a
                // raw integer.
                Ajuste.Config.Boost_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 280
                Ajuste.Config.Boost_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 282
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);                                              //2         = 284
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);			                //2         = 286
                // The cut-off RPM is raw, but the cut-off delay that follows is in tenths: a raw
                // 15 gives 1.5.
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);				                //2         = 288
                Ajuste.Config.CutOff_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                 //2 * 0.1   = 290
                // The nitrous block follows the same pattern as boost: two TPS values in tenths, a
                // raw PWM, then a minimum temperature in tenths.
                Ajuste.Config.Nitro_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 292
                Ajuste.Config.Nitro_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 294
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);                                              //2         = 296
                Ajuste.Config.Nitro_TempMin = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                //2 * 0.1   = 298
                // The burnout block has two raw RPM values, ignition and enrichment in tenths, and
                // then a raw disable RPM.
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);	                                        //2         = 300
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);			                //2         = 302
                Ajuste.Config.Burnout_IgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 304
                Ajuste.Config.Burnout_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 306
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);		                        //2         = 308
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);                                         //2         = 310
                Ajuste.Config.BOOST_IncreaseButtonValue = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);    //2 * 0.1   = 312
                // The width of the alert flag block comes from the AlertasFlagsType.SIZE_BYTES
                // constant rather than a literal, so changing that constant moves every field
                // after this one.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.AlertasFlagsType.SIZE_BYTES));  // 0         = 312
                Ajuste.Config.IdlePositionReference = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1   = 314
                Ajuste.Config.IdleLoadPosComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1   = 316
                // Unlike its neighbours, the idle load RPM compensation gets no factor, so a raw
                // 200 stays 200.0.
                Ajuste.Config.IdleLoadRPMComp = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 318
                Ajuste.Config.IdleLoadAdvanceComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);          //2 * 0.1   = 320
                // The idle PID gains are stored as raw integers, in the same way as the ETC gains
                // and unlike the scaled lambda gains.
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);                                             //2         = 322
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);                                             //2         = 324
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);                                             //2         = 326
                // These four idle tuning values are whole numbers converted to double with no
                // factor.
                Ajuste.Config.IdleTargetAproachRate = (Convert.ToDouble(buffer.ToShort(ref idx)));              //2         = 328
                Ajuste.Config.IdleRPMDeadBand = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 330
                Ajuste.Config.IdleMaxDeltaTargetRpm = (Convert.ToDouble(buffer.ToShort(ref idx)));              //2         = 332
                Ajuste.Config.IdleBoundaryCtrlRpm = (Convert.ToDouble(buffer.ToShort(ref idx)));                //2         = 334
                // The auxiliary-output idle startup and temperature values use tenths, while the
                // RPM and retry values after them are unscaled.
                Ajuste.Config.AuxOutIdleStartUp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);           //2 * 0.1   = 336
                Ajuste.Config.AuxOutIdleTemp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);               //2 * 0.1   = 338
                Ajuste.Config.AuxOutIdleRPM = (Convert.ToDouble(buffer.ToShort(ref idx)));                      //2         = 340
                Ajuste.Config.AuxOutIdleRPMRetry = (Convert.ToDouble(buffer.ToShort(ref idx)));                 //2         = 342
                Ajuste.Config.AuxOutIdleEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 344
                Ajuste.Config.IdleControlSpeed = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 346
                Ajuste.Config.IdleEletro1LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);         //2 * 0.1   = 348
                Ajuste.Config.IdleEletro2LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);         //2 * 0.1   = 350
                // Ignition system delay in tenths: a raw 25 gives 2.5.
                Ajuste.Config.IgnSystemDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1   = 352
                // As with the alert flags, the wheel flag block's width is taken from
                // WheelFlagsType.SIZE_BYTES, and the offset of every later field depends on it.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FlagsType.WheelFlagsType.SIZE_BYTES));    // 0       = 352
                // The front wheel geometry is read as teeth count and width unscaled, then height,
                // rim and slick height in tenths; the rear wheel repeats the same five-field
                // pattern directly after.
                Ajuste.Config.WheelFrontTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 354
                Ajuste.Config.WheelFrontWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 356
                Ajuste.Config.WheelFrontHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);             //2 * 0.1   = 358
                Ajuste.Config.WheelFrontRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                //2 * 0.1   = 360
                Ajuste.Config.WheelFrontSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1   = 362
                Ajuste.Config.WheelRearTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 364
                Ajuste.Config.WheelRearWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));                     //2         = 366
                Ajuste.Config.WheelRearHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1   = 368
                Ajuste.Config.WheelRearRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                 //2 * 0.1   = 370
                Ajuste.Config.WheelRearSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);         //2 * 0.1   = 372
                // The drive-shaft teeth and the two boost sensors' blade counts and RPM dividers
                // are plain counts with no factor.
                Ajuste.Config.DriveShaftTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 374
                Ajuste.Config.Boost1BladeQtde = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 376
                Ajuste.Config.Boost1RPMDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 378
                Ajuste.Config.Boost2BladeQtde = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 380
                Ajuste.Config.Boost2RPMDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 382
                // The drive-shaft ratio uses hundredths: a raw 410 gives 4.10.
                Ajuste.Config.DriveShaftRatio = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);             //2 * 0.01  = 384
                Ajuste.Config.DriveShaftWheelWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));               //2         = 386
                Ajuste.Config.DriveShaftWheelHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1   = 388
                Ajuste.Config.DriveShaftWheelRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);           //2 * 0.1   = 390
                Ajuste.Config.DriveShaftWheelSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);   //2 * 0.1   = 392
                Ajuste.Config.InputShaftTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));                   //2         = 394
                // As with FiringOrder, the count comes from the GearRPMDrop array length, and
                // entries are read unsigned with no scaling; the offset comment assumes 7 entries.
                for (int t = 0; t < Ajuste.Config.GearRPMDrop.Length; t++)
                    Ajuste.Config.GearRPMDrop[t] = buffer.ToUShort(ref idx);                                    // 2 x 7   = 408
                // The gear change and launch delays are stored in hundredths: a raw 35 gives 0.35.
                Ajuste.Config.GearChangeDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);             //2 * 0.01  = 410
                Ajuste.Config.GearLaunchDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);	        //2 * 0.01  = 412
                // Gear speed ratios are unsigned and scaled by 0.01, so a raw 350 becomes 3.5. The
                // unsigned read lets values above 32767 come through as positive.
                for (int t = 0; t < Ajuste.Config.GearSpeedRatio.Length; t++)
                    Ajuste.Config.GearSpeedRatio[t] = buffer.ToUShort(ref idx) * 0.01;                          // 2 * 7 = 426
                Ajuste.Config.GearChangeRetardTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);          //2 * 0.1   = 428
                // The maximum and minimum ignition timing are in tenths and signed, so a raw -100
                // gives -10.0.
                Ajuste.Config.IgnMaxTiming = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);		        //2 * 0.1   = 430
                Ajuste.Config.IgnMinTiming = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);		        //2 * 0.1   = 432
                // 20 bytes of gear ramp data, ten 2-byte entries, go to their own helper instead
                // of being read inline.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));      //2x10      = 452
                // The three-step start pressure is in thousandths; the cut RPM after it is
                // unscaled.
                Ajuste.Config.ThreeStepStartPress = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);        //2 * 0.001 = 454
                Ajuste.Config.ThreeStepCutRPM = (Convert.ToDouble(buffer.ToShort(ref idx)));                    //2         = 456
                // The gear count is converted to int rather than double, unlike the surrounding
                // numeric fields.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));                              //2         = 458
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);                                    //2         = 460
                Ajuste.Config.ThreeStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);           //2 * 0.1   = 462
                Ajuste.Config.ThreeStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1   = 464
                Ajuste.Config.ThreeStepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);              //2 * 0.1   = 466
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);                                   //2         = 468
                // The gear analog levels are read unsigned and scaled by 0.01, with the count
                // taken from the array length (8 in the offsets shown).
                for (int t = 0; t < Ajuste.Config.GearAnalogLevels.Length; t++)
                    Ajuste.Config.GearAnalogLevels[t] = (Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01);    // 2 x 8     = 484
                // Two more single-byte reads, each advancing idx by one, bring the cursor to 486.
                Ajuste.Config.WheelPeakLo = buffer[idx++];          //1 byte //485
                Ajuste.Config.CamPeakLo = buffer[idx++];            //1 byte //486

                // Per-gear shift-alert output RPMs are unscaled, with the count taken from the
                // array length (6 in the offsets shown).
                for (int t = 0; t < Ajuste.Config.ShiftAlertOutRpmGear.Length; t++)
                    Ajuste.Config.ShiftAlertOutRpmGear[t] = Convert.ToDouble(buffer.ToShort(ref idx));          //2 * 6         = 500
                // The first-gear time is in hundredths: a raw 150 gives 1.5.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;    //2             = 502
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);                                        //2             = 504
                // The closed-loop lambda temperature and PID gains are in tenths, while the cut
                // target after them is in thousandths (raw 850 gives 0.85).
                Ajuste.Config.LambdaClosedLoop_Temp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);        //2 * 0.1       = 506
                Ajuste.Config.LambdaClosedLoop_KP = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);          //2 * 0.1       = 508
                Ajuste.Config.LambdaClosedLoop_KI = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);          //2 * 0.1       = 510
                Ajuste.Config.LambdaClosedLoop_KD = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);          //2 * 0.1       = 512
                Ajuste.Config.LambdaClosedLoop_CutTarget = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001); //2 * 0.001     = 514
                // The two bank flows are stored raw in locals rather than in the configuration.
                // Their decimal count is only known after AuxOutFlags2_SetData runs further down,
                // so scaling them here would use stale flags.
                injBankAFlow = (Convert.ToDouble(buffer.ToShort(ref idx)));                             //2             = 516
                injBankBFlow = (Convert.ToDouble(buffer.ToShort(ref idx)));                             //2             = 518
                Ajuste.Config.LambdaClosedLoop_LoopTime = (Convert.ToDouble(buffer.ToShort(ref idx)));          //2             = 520
                Ajuste.Config.LambdaClosedLoop_RpmInf = (Convert.ToDouble(buffer.ToShort(ref idx)));            //2             = 522
                Ajuste.Config.LambdaClosedLoop_RpmSup = (Convert.ToDouble(buffer.ToShort(ref idx)));            //2             = 524
                // The raw value is widened to int and passed to TryParseEnum together with the
                // current FuelType, and the result replaces FuelType.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref idx)).TryParseEnum<Config.FuelTypeEnum>(Ajuste.Config.FuelType);        //2             = 526
                // The shift-alert RPM is a raw integer, and the per-gear RPM loop that follows
                // reads one unscaled value for each element of ShiftAlertRpmGear.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);                                                              //2             = 528
                for (int t = 0; t < Ajuste.Config.ShiftAlertRpmGear.Length; t++)
                    Ajuste.Config.ShiftAlertRpmGear[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));                               // 2 * 6         = 540
                Ajuste.Config.LambdaClosedLoop_RangeDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));                          //2             = 542
                // The idle target for closed-loop lambda uses thousandths, like the cut target
                // above.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                 //2 * 0.001     = 544
                // Converted in the same way as FuelType, with the existing TwoStepSensor value
                // passed to TryParseEnum.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);     //2         = 546
                Ajuste.Config.TwoStepSensorValue = (Convert.ToDouble(buffer.ToShort(ref idx)));                                     //2             = 548
                // The ProNitro flag word is 2 bytes and sits between the two-step sensor value and
                // the ProNitro TPS on/off thresholds.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                            //2             = 550
                // The TPS on-above and off-below thresholds are in tenths: a raw 700 gives 70.0.
                Ajuste.Config.ProNitroTpsOnAbove = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                               //2 * 0.1       = 552
                Ajuste.Config.ProNitroTpsOffBelow = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2 * 0.1       = 554
                // The injection and ignition stage delay loops run back to back, each in
                // hundredths and sized by its own array (4 entries each in the offsets shown).
                for (int t = 0; t < Ajuste.Config.ProNitroInjStagesDelay.Length; t++)
                    Ajuste.Config.ProNitroInjStagesDelay[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                   // 2 * 4         = 562
                for (int t = 0; t < Ajuste.Config.ProNitroIgnStagesDelay.Length; t++)
                    Ajuste.Config.ProNitroIgnStagesDelay[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                   // 2 * 4         = 570
                // The hot idle position reference is in tenths, like its cold counterpart read
                // earlier.
                Ajuste.Config.IdlePositionReferenceHot = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                        //2             = 572
                // This second auxiliary flag block holds the bank A and B fuel-flow decimal counts
                // used to scale injBankAFlow and injBankBFlow at the end.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                             //8             = 580
                // Gear RPM-drop timeout and the time-based output time and pulse all use
                // hundredths.
                Ajuste.Config.GearRpmDropTimeout = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                              //2             = 582
                Ajuste.Config.TimeBasedOutput_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                            //2             = 584
                Ajuste.Config.TimeBasedOutput_Pulse = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                           //2             = 586
                // The time-based output thresholds mix units: RPM, drive shaft and speed are raw,
                // while TPS is in tenths.
                Ajuste.Config.TimeBasedOutput_RPM = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2             = 588
                Ajuste.Config.TimeBasedOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2             = 590
                Ajuste.Config.TimeBasedOutput_DriveShaft = (Convert.ToDouble(buffer.ToShort(ref idx)));                             //2             = 592
                Ajuste.Config.TimeBasedOutput_Speed = (Convert.ToDouble(buffer.ToShort(ref idx)));                                  //2             = 594
                Ajuste.Config.MapOutput_RPM = (Convert.ToDouble(buffer.ToShort(ref idx)));                                          //2             = 596
                Ajuste.Config.MapOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                    //2             = 598
                // The nitrous and boost two-step PWM values and the following enrich and retard
                // values are in tenths.
                Ajuste.Config.Nitro2StepPWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                    //2             = 600
                Ajuste.Config.Boost2StepPWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                    //2             = 602
                Ajuste.Config.GearChangeTpsEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2             = 604
                Ajuste.Config.Nitro2StepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                 //2             = 606
                Ajuste.Config.Nitro2StepRetard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                 //2             = 608
                // The nitrous minimum and maximum RPM are raw, and the retard ramp time after them
                // is in hundredths.
                Ajuste.Config.NitroRpmMin = (Convert.ToDouble(buffer.ToShort(ref idx)));                                            //2             = 610
                Ajuste.Config.NitroRpmMax = (Convert.ToDouble(buffer.ToShort(ref idx)));                                            //2             = 612
                Ajuste.Config.NitroRetRampTime = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                //2             = 614
                Ajuste.Config.GearChangeOut_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                              //2             = 616
                Ajuste.Config.GearChangeOut_Pulse = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                             //2             = 618
                // Return delays for the ProNitro stages are in hundredths, one per array element.
                for (int t = 0; t < Ajuste.Config.ProNitroReturnDelay.Length; t++)
                    Ajuste.Config.ProNitroReturnDelay[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                      // 2 * 4         = 626
                // The cam sync position and the wheelie retard and cut stage heights and yaw rates
                // are in tenths, while their ramp and duration values are in hundredths.
                Ajuste.Config.CamSyncPosition = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                  //2             = 628
                Ajuste.Config.WheelieRetardStageHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                         //2             = 630
                Ajuste.Config.WheelieRetardStageYawrate = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                        //2             = 632
                Ajuste.Config.WheelieRetardStageRetard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                         //2             = 634
                Ajuste.Config.WheelieRetardStageRetRamp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                       //2             = 636
                Ajuste.Config.WheelieCutStageHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                            //2             = 638
                Ajuste.Config.WheelieCutStageYawrate = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                           //2             = 640
                Ajuste.Config.WheelieCutStageDuration = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                         //2             = 642
                // The four nitrous injection and ignition off delay and ramp values are in
                // hundredths, read injection first, then ignition.
                Ajuste.Config.NitroInjOffDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                //2             = 644
                Ajuste.Config.NitroInjOffRamp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                 //2             = 646
                Ajuste.Config.NitroIgnOffDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                //2             = 648
                Ajuste.Config.NitroIgnOffRamp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                 //2             = 650
                // The maximum ignition cut level and range are unscaled whole numbers.
                Ajuste.Config.IgnitionMaxCutLevel = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2             = 652
                Ajuste.Config.IgnitionMaxCutRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2             = 654
                Ajuste.Config.NitroInjStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                              //2             = 656
                Ajuste.Config.NitroIgnStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                              //2             = 658
                // All four limiter and retard ranges are stored without a factor.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                           //2             = 660
                Ajuste.Config.DriveShaftRevLimiterRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                           //2             = 662
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                           //2             = 664
                Ajuste.Config.CrankShaftRevRetardRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                            //2             = 666
                // The two-step lock time is in tenths, and the lock RPM and the maximum cut level
                // and range are raw.
                Ajuste.Config.TwoStepLockTime = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                  //2             = 668
                Ajuste.Config.TwoStepLockRpmMin = (Convert.ToDouble(buffer.ToShort(ref idx)));                                      //2             = 670
                Ajuste.Config.TwoStepMaxCutLevel = (Convert.ToDouble(buffer.ToShort(ref idx)));                                     //2             = 672
                Ajuste.Config.TwoStepMaxCutRange = (Convert.ToDouble(buffer.ToShort(ref idx)));                                     //2             = 674
                // A 4-byte flag block for injection and lambda sensors, decoded by its own helper.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));            //4             = 678
                // The power reduction delay and duration are in hundredths, the timing is in
                // tenths and the cut level is raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                    //2             = 680
                Ajuste.Config.GearChangeOut_PowerRed_Duration = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                 //2             = 682
                Ajuste.Config.GearChangeOut_PowerRed_Timing = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                    //2             = 684
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = (Convert.ToDouble(buffer.ToShort(ref idx)));                        //2             = 686
                // The wastegate targets and pressures use thousandths, TPS values use tenths and
                // the off delay uses hundredths; mixing up the factor on any one line changes that
                // value by a power of ten.
                Ajuste.Config.Wstgt_Target_Single = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                            //2             = 688
                Ajuste.Config.Wstgt_MinTPS_Value = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                               //2             = 690
                Ajuste.Config.Wstgt_MinMAP_Value = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                             //2             = 692
                Ajuste.Config.Wstgt_Progout_MinTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                             //2             = 694
                Ajuste.Config.Wstgt_Progout_MaxTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                             //2             = 696
                Ajuste.Config.Wstgt_Off_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                 //2             = 698
                Ajuste.Config.Wstgt_Target_Burnout = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                           //2             = 700
                Ajuste.Config.Wstgt_Target_TwoStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                           //2             = 702
                Ajuste.Config.Wstgt_Target_ThreeStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                         //2             = 704
                Ajuste.Config.Wstgt_Boostp_Increment = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                         //2             = 706
                // The output frequency is assigned straight from ToShort with no conversion or
                // factor.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);                                                          //2             = 708
                // The wastegate PID gains use thousandths: a raw 1500 gives 1.5.
                Ajuste.Config.Wstgt_P_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                   //2             = 710
                Ajuste.Config.Wstgt_I_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                   //2             = 712
                Ajuste.Config.Wstgt_D_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                   //2             = 714
                Ajuste.Config.Wstgt_Co2Bottle_Press = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                          //2             = 716
                // A 4-byte wastegate flag block comes after the CO2 bottle pressure and before the
                // maximum MAP pressures.
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));                  //4             = 720
                Ajuste.Config.Wstgt_Max_MapPress = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                             //2             = 722
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                     //2             = 724
                Ajuste.Config.GearCtrl_MinTps_Val = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2             = 726
                // The three gear-control arrays are read one after another: cut durations
                // unscaled, ignition values in tenths and cut levels unscaled, each loop sized by
                // its own array.
                for (int t = 0; t < Ajuste.Config.GearCtrl_Cut_Duration.Length; t++)
                    Ajuste.Config.GearCtrl_Cut_Duration[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));                           // 2 * 6         = 738
                for (int t = 0; t < Ajuste.Config.GearCtrl_Cut_Ign.Length; t++)
                    Ajuste.Config.GearCtrl_Cut_Ign[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              // 2 * 6         = 750
                for (int t = 0; t < Ajuste.Config.GearCtrl_Cut_Level.Length; t++)
                    Ajuste.Config.GearCtrl_Cut_Level[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));                                 // 2 * 6         = 762
                // The strain-gauge gain is raw, the lock time is in hundredths and both force
                // thresholds are in thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)));                                 //2             = 764
                Ajuste.Config.GearDetect_Stgage_Lock_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                     //2             = 766
                Ajuste.Config.GearDetect_Stgage_Force_Forward = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                //2             = 768
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                //2             = 770
                // The third 8-byte auxiliary-output flag block, separate from the first, second
                // and fourth.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                              //8             = 778
                // The launch delay and trans-brake pulse frequency are unscaled, while the PWM and
                // both EGT alert values are in tenths.
                Ajuste.Config.TwoStep_Lauch_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2             = 780
                Ajuste.Config.TransbreakPulse_PWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2             = 782
                Ajuste.Config.TransbreakPulse_FREQ = (Convert.ToDouble(buffer.ToShort(ref idx)));                                   //2             = 784
                Ajuste.Config.ALERT_EGT_HI_VAL = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                 //2             = 786
                Ajuste.Config.ALERT_EGT_LO_VAL = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                 //2             = 788
                // Two bytes are cut out, reversed and turned into a BitArray, where bit 0 is the
                // lowest bit of the first array element. Reversing makes the second buffer byte
                // supply bits 0 to 7 and the first supply bits 8 to 15. For example, bytes 0x01,
                // 0x02 become 0x02, 0x01, so bits 1 and 8 are set.
                System.Collections.BitArray tc = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray()); //2 
                // The loop indexes a 16-bit BitArray, so ProNitro_Stages_EN must have at most 16
                // elements or Get throws.
                for (int t = 0; t < Ajuste.Config.ProNitro_Stages_EN.Length; t++)
                    Ajuste.Config.ProNitro_Stages_EN[t] = tc.Get(t);                                                                //    2         = 790
                // The accelerometer gain is in hundredths, and the generic PWM output MAP minimum
                // is in thousandths.
                Ajuste.Config.Accelerometer_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                              //2             = 792
                Ajuste.Config.GenPwmOut_MapMin_Val = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                           //2             = 794

                // The fast wastegate target, its per-gear array and the pre-launch target are all
                // in thousandths.
                Ajuste.Config.WSTGT_Target_Fast_Single = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                  //2            = 796
                for (int t = 0; t < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; t++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                              //2x6         = 808
                // The fuel pump pulse time is in hundredths, and the RPM-based output value after
                // it is raw.
                Ajuste.Config.FuelPump_Pulse_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                     //2           = 810
                Ajuste.Config.RPMBasedOut_RPM_Value = (Convert.ToDouble(buffer.ToShort(ref idx)));                                          //2           = 812
                Ajuste.Config.WSTGT_Target_PreLaunch = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                  //2           = 814
                // As with FuelType, the current filter level is passed to TryParseEnum along with
                // the raw value.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref idx)).TryParseEnum<AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);   //2           = 816
                Ajuste.Config.DiffCtrl_Speed_Max = (Convert.ToDouble(buffer.ToShort(ref idx)));                                             //2           = 818
                Ajuste.Config.LineLock_FREQ = (Convert.ToDouble(buffer.ToShort(ref idx)));                                                  //2           = 820
                Ajuste.Config.CamSync_Teeth_Window = (Convert.ToDouble(buffer.ToShort(ref idx)));                                           //2           = 822
                // Uses the same reversed two-byte BitArray decoding as the ProNitro stage bits, so
                // Adjust_Changer_EN must also have no more than 16 elements.
                System.Collections.BitArray tind = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray()); //2
                for (int t = 0; t < Ajuste.Config.Adjust_Changer_EN.Length; t++)
                    Ajuste.Config.Adjust_Changer_EN[t] = tind.Get(t);                                                                       // 2           = 824
                // These four loops read per-gear power reduction durations, ignition values in
                // tenths, cut levels, and gear-detect delays, each sized by its own array length,
                // so resizing any of them shifts everything after it.
                for (int t = 0; t < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; t++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));
                for (int t = 0; t < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; t++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                for (int t = 0; t < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; t++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));
                for (int t = 0; t < Ajuste.Config.GearDetect_Delay.Length; t++)
                    Ajuste.Config.GearDetect_Delay[t] = (Convert.ToDouble(buffer.ToShort(ref idx)));

                // The pit limiter speed and cut are raw, and the ETC maximum is in tenths.
                Ajuste.Config.PitLimit_Speed_Value = (Convert.ToDouble(buffer.ToShort(ref idx)));                                           //2
                Ajuste.Config.PitLimit_Cut_Value = (Convert.ToDouble(buffer.ToShort(ref idx)));                                             //2
                Ajuste.Config.PitLimit_Etc_Max = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                         //2 * 0.1
                // The MAP averaging sample count and filter cutoff are raw, and the Q factor is in
                // hundredths (raw 71 gives 0.71).
                Ajuste.Config.Map_Average_Samples = (Convert.ToDouble(buffer.ToShort(ref idx)));                                            //2
                Ajuste.Config.Map_DigFilter_FC = (Convert.ToDouble(buffer.ToShort(ref idx)));                                               //2
                Ajuste.Config.Map_DigFilter_QFactor = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                   //2 * 0.01
                // The trans-brake timeout and add-safe PWM are in tenths, with the attempt count
                // unscaled between them.
                Ajuste.Config.Transbreak_Timeout_Value = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                 //2 * 0.1
                Ajuste.Config.Transbreak_AddSafe_Attempts = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2
                Ajuste.Config.Transbreak_AddSafe_PWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                   //2 * 0.1
                // The electro 1 PWM frequency is assigned straight from ToShort, and the AC duty
                // after it is in tenths.
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);                                                                   //2
                Ajuste.Config.Eletro1_PWM_Duty_AC = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                      //2 * 0.1
                // The fourth 8-byte auxiliary-output flag block.
                AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                                      //8
                Ajuste.Config.Inj_Lambda_FastProt_Time = (Convert.ToDouble(buffer.ToShort(ref idx)));                                       //2
                // The wheel lock speed is in hundredths, while the fast-protection time before it
                // is unscaled.
                Ajuste.Config.Speed_Wheel_Lock = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);                                        //2 * 0.01
                // An 8-byte traction-control flag block precedes the traction-control thresholds
                // it goes with.
                TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                                                           //8
                // Traction-control RPM and speed limits are raw, and the slip minimum and both
                // lock times are in tenths.
                Ajuste.Config.TractionCtrl_RPM_Min = (Convert.ToDouble(buffer.ToShort(ref idx)));                                           //2
                Ajuste.Config.TractionCtrl_Slip_Min = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                    //2 * 0.1
                Ajuste.Config.TractionCtrl_Speed_Min = (Convert.ToDouble(buffer.ToShort(ref idx)));                                         //2
                Ajuste.Config.TractionCtrl_Speed_Max = (Convert.ToDouble(buffer.ToShort(ref idx)));                                         //2
                Ajuste.Config.TractionCtrl_GearChange_Lock = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                             //2 * 0.1
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                            //2 * 0.1
                Ajuste.Config.TractionCtrl_Tables_Qtty = (Convert.ToDouble(buffer.ToShort(ref idx)));                                       //2
                // Unlike the other array loops, the count here comes from the
                // TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, so TractionCtrl_Analog_Levels must
                // have at least that many elements; each level is in thousandths.
                for (int t = 0; t < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; t++)
                    Ajuste.Config.TractionCtrl_Analog_Levels[t] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                          //2 * 0.001
                // The traction-control reaction level and maximum cut are raw, while the maximum
                // retard and ETC values are in tenths.
                Ajuste.Config.TractionCtrl_Reaction_Level = (Convert.ToDouble(buffer.ToShort(ref idx)));                                    //2
                Ajuste.Config.TractionCtrl_ActMax_Retard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                               //2 * 0.1
                Ajuste.Config.TractionCtrl_ActMax_Cut = (Convert.ToDouble(buffer.ToShort(ref idx)));                                        //2
                Ajuste.Config.TractionCtrl_ActMax_ETC = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                  //2 * 0.1
                Ajuste.Config.TwoStep_Max_ETC = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                          //2 * 0.1
                // Each generic output gets its own 2-byte slice, and the helper writes into the
                // output object passed to it. The eight calls run in numeric order, so output N
                // takes the Nth pair of bytes.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));                                //2
                // The cold and hot ETC idle start position references are in tenths.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                             //2 * 0.1
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                              //2 * 0.1
                Ajuste.Config.TractionCtrl_Cut_P = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_Cut_I = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_Cut_D = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_Ret_P = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_Ret_I = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_Ret_D = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_ETC_P = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_ETC_I = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_ETC_D = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);                                    //2 * 0.001
                Ajuste.Config.TractionCtrl_PID_Loop_Time = (Convert.ToDouble(buffer.ToShort(ref idx)));                                     //2
                // The three-step lock time is in tenths and the lock RPM is raw, and the two-step
                // retard level and range are raw with the limit in tenths.
                Ajuste.Config.ThreeStep_LockTime = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                      //2 * 0.1
                Ajuste.Config.ThreeStep_LockRPM_Min = (Convert.ToDouble(buffer.ToShort(ref idx)));                                          //2
                Ajuste.Config.TwoStep_Ret_Level = (Convert.ToDouble(buffer.ToShort(ref idx)));                                              //2
                Ajuste.Config.TwoStep_Ret_Range = (Convert.ToDouble(buffer.ToShort(ref idx)));                                              //2
                Ajuste.Config.TwoStep_Ret_Limit = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);                                        //2 * 0.1

                //InjBankA_TotalFlow tinha um bug, nao calculava o decimal correto e ficava errado          
                //con a atualizacao, verificar flags  
                double factorA = 1, factorB = 1;
                // Turns the decimal-count flag into a divisor: 2 gives 100, 1 gives 10, and any
                // other value leaves 1. For example, a raw bank A flow of 12345 with count 2
                // becomes 123.45, with count 1 becomes 1234.5, and with count 0 stays 12345.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) factorA = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) factorA = 10;
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) factorB = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) factorB = 10;
                // Dividing only here, after AuxOutFlags2_SetData has run, makes sure the flags
                // from this same buffer are used rather than those from a previous load.
                Ajuste.Config.InjBankA_TotalFlow = (injBankAFlow / factorA);
                Ajuste.Config.InjBankB_TotalFlow = (injBankBFlow / factorB);
           }

           catch (Exception erro)
            {
                // Any exception raised while reading or decoding is passed on to the caller;
                // nothing is rolled back, so Ajuste.Config may be only partly updated.
                throw erro;
            }
        }
    }
}
