/*
 * Decodes a firmware 1.30 configuration byte block into the fields of Ajuste.Config, the
 * adjustment held by the class. ConfigSetData walks the buffer once with a single cursor, in the
 * fixed order of the layout. Flag groups and tables go to the matching *_SetData helpers as
 * sub-arrays. 16-bit values are scaled by fixed factors such as 0.1, 0.01 or 0.001, a few fields
 * are single bytes, and arrays are filled for as many elements as the Config arrays already hold.
 * The injector flows read in the middle of the buffer are stored only at the end, once the
 * precision flags read later in the buffer are known.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Faz a conversão de qualquer Firmware entre (do e até) a versão 1.30 <para></para>
    /// Recebendo um array de dados (bytes) respeitando a a versão atual do Firmware<para></para>
    /// retorna todas as configurações que podem ser configuradas pelo EvteTia0Net para este firmware
    /// </summary>
    public partial class Converter_130 : IConverter
    {


        // ConfigSetData
       /// <summary>
        /// Converte o Array de dados (byte) em Configurações, considerando a leiura que o firmware 1.30 deve fazer.<para/>
        /// Guarda os valores na instancia do Ajuste presente na Classe
        /// </summary>
        /// <param name="buffer"></param>
        private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // The whole decode, including the final flow scaling, runs in one try block. An
            // exception from any step reaches the single catch below: a SubArrayFromRefIdx,
            // ToShort or ToUShort call, an indexer read, one of the *_SetData helpers, or an enum
            // conversion. Every step depends on the cursor position left by the step before, so no
            // read is skipped or retried after a failure, and decoding stops at the first
            // exception.
            try
            {
                // bufferIdx is the one read cursor for the whole block. It starts at 0 and is
                // passed by ref to ToShort, ToUShort and SubArrayFromRefIdx, which move it past
                // what they read, while single-byte fields use buffer[bufferIdx++]. The layout is
                // fixed only by the order and size of the statements, so adding, removing or
                // resizing one read shifts every later field. For example, after the 8 flag bytes
                // and the 192 table bytes the cursor is 200, so RotaryTimeSplit reads bytes
                // 200-201, and a raw 150 becomes 150 * 0.01 = 1.5.
                int bufferIdx = 0;
                // 0 - 7
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                // 8 - 199 
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 192));
                // 200 - 201
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // 202 - 203
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref bufferIdx);
                // 204 - 267
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 64));
                // 268 - 269
                Ajuste.Config.NoCilindros = buffer.ToShort(ref bufferIdx);
                // 270 - 271
                Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref bufferIdx);
                // 272 - 273
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref bufferIdx);
                // 274 - 275
                Ajuste.Config.GapTeeth = Convert.ToInt32(buffer.ToShort(ref bufferIdx));
                // 276 - 277
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 278 - 279
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 280 - 281
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                //282 - 329
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 48));
                // 330 - 331
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                // 332 - 333
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 334 - 335
                Ajuste.Config.MaxRPM = buffer.ToShort(ref bufferIdx);
                // 336 - 337
                Ajuste.Config.StartRPM = buffer.ToShort(ref bufferIdx);
                // 338 - 339
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref bufferIdx);
                // 340 - 341
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 342 - 343
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 344 - 345
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 346 - 347
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                // 348 - 349
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref bufferIdx);
                // 350 - 351
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref bufferIdx);
                // 352 - 359
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref bufferIdx);

                // 360 - 363
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                // 364 - 365
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 366 - 367
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref bufferIdx);
                // 368 - 369
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref bufferIdx);
                // 370 - 371
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref bufferIdx);
                // 372 - 373
                Ajuste.Config.ETC_Code = buffer.ToShort(ref bufferIdx);
                // 374 - 375
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref bufferIdx);
                // 376 - 377
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref bufferIdx);
                // 378 - 379
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref bufferIdx);
                // 380 - 381
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref bufferIdx);
                // 382 - 383
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref bufferIdx);
                // 384 - 385
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref bufferIdx);
                // 386 - 387
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref bufferIdx);
                // 388 - 389
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref bufferIdx);
                // 390 - 391
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref bufferIdx);
                // 392 - 393
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref bufferIdx);
                // 394 - 395
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref bufferIdx);
                // 396 - 397
                Ajuste.Config.PedalAMax = buffer.ToShort(ref bufferIdx);
                // 398 - 399
                Ajuste.Config.PedalAMin = buffer.ToShort(ref bufferIdx);
                // 400 - 401
                Ajuste.Config.PedalBMax = buffer.ToShort(ref bufferIdx);
                // 402 - 403
                Ajuste.Config.PedalBMin = buffer.ToShort(ref bufferIdx);
                // 404 - 405
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                // 406 - 407
                Ajuste.Config.MaxStep = buffer.ToShort(ref bufferIdx);
                // 408 - 409
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref bufferIdx);
                // 410 - 411
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref bufferIdx);
                // 412 - 413
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref bufferIdx) * 0.1;
                // 414 - 415
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref bufferIdx) * 0.1;
                // 416 - 417
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 418 - 419
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 420 - 421
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 422 - 423
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 424 - 425
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 426 - 427
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 428 - 429
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 430 - 431
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref bufferIdx);
                // 432 - 439
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                // 442 - 443
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 444 - 445
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 446 - 447
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 448 - 449
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 450 - 451
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 452 - 453
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 454 - 455
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 456 - 457
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 458
                Ajuste.Config.WheelBias = buffer[bufferIdx++];
                // 459
                Ajuste.Config.WheelPeak = buffer[bufferIdx++];
                // 460
                Ajuste.Config.CamBias = buffer[bufferIdx++];
                // 461
                Ajuste.Config.CamPeak = buffer[bufferIdx++];
                // 462 - 463
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 464 - 465
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 466 - 467
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 468 - 469
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref bufferIdx);
                // 470 - 471
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref bufferIdx);
                // 472 - 473
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 474 - 475
                Ajuste.Config.AC_Delay = buffer.ToShort(ref bufferIdx);
                // 476 - 477
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref bufferIdx);
                // 478 - 479
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref bufferIdx);
                // 480 - 481
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 482 - 483
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 484 - 485
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref bufferIdx);
                // 486 - 487
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref bufferIdx);
                // 488 - 489
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref bufferIdx);
                // 490 - 491
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 492 - 493
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 494 - 495
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 496 - 497
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref bufferIdx);
                // 498 - 499
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 500 - 501
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref bufferIdx);
                // 502 - 503
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref bufferIdx);
                // 504 - 505
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 506 - 507
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 508 - 509
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref bufferIdx);
                // 510 - 511
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref bufferIdx);
                // 512 - 513
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 514 - 521
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
                // 524 - 525
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 526 - 527
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 528 - 529
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 530 - 531
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 532 - 533
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref bufferIdx);
                // 534 - 535
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref bufferIdx);
                // 536 - 537
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref bufferIdx);
                // 538 - 539
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 540 - 541
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 542 - 543
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 544 - 545
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 546 - 547
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 548 - 549
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 550 - 551
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 552 - 553
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 554 - 555
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 556 - 557
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 558 - 559
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 560 - 561
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 562 - 563
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 564 - 579
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                // 580 - 581
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 582 - 583
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 584 - 585
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 586 - 587
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 588 - 589
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 590 - 591
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 592 - 593
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 594 - 595
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 596 - 597
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 598 - 599
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 600 - 601
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 602 - 603
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 604 - 605
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 606 - 607
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 608 - 609
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 610 - 611
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // 612 - 613
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 614 - 615
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 616 - 617
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 618 - 619
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 620 - 621
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIdx));


                // GearRPMDrop is filled for exactly as many elements as the array already has. Its
                // length comes from the Config object, not from the buffer. Each element takes one
                // unsigned 16-bit read, so the loop consumes twice the array length in bytes, and
                // the cursor must land on 640 for GearChangeDelay to line up. The values are kept
                // as raw unsigned numbers with no scaling, unlike the signed, scaled reads around
                // them, so a raw 1500 stays 1500.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref bufferIdx);

                // 640 - 641
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;
                // 642 - 643
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // GearSpeedRatio works the same way: one unsigned 16-bit value per existing array
                // element. The array length again decides how many bytes are consumed before
                // GearChangeRetardTPS at 680. The multiplication promotes the ushort to double and
                // gives two decimal places, so a raw 350 becomes 3.5 and a raw 1275 becomes 12.75.
                // Because the read is unsigned, a ratio is never negative, and the largest
                // possible value is 65535 * 0.01 = 655.35.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref bufferIdx) * 0.01;


                // 680 - 681
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 682 - 683
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 684 - 685
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 686 - 705
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 20));
                // 706 - 707
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 708 - 709
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 710 - 711
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref bufferIdx));
                // 712 - 713
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref bufferIdx);
                // 714 - 715
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 716 - 717
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 718 - 719
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 720 - 721
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref bufferIdx);
                // 722 - 737
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref bufferIdx)) * 0.01;



                // 738
                Ajuste.Config.WheelPeakLo = buffer[bufferIdx++];
                // 739
                Ajuste.Config.CamPeakLo = buffer[bufferIdx++];
                // 740 - 747
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 748 - 749
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 750 - 751
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref bufferIdx);
                // 752 - 753
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 754 - 755
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 756 - 757
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 758 - 759
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
                // 760 - 761
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
                // 762 - 763
                double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 764 - 765
                double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 766 - 767
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 768 - 769
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 770 - 771
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref bufferIdx));


                // 772 - 773
                Ajuste.Config.FuelType = Convert.ToInt32(buffer.ToShort(ref bufferIdx)).TryParseEnum(Ajuste.Config.FuelType);
                // 774 - 775
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref bufferIdx);
                // 776 - 783
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
                // 784 - 785
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 786 - 787
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;

                // 788 - 789
                Ajuste.Config.TwoStepSensor = Convert.ToInt32(buffer.ToShort(ref bufferIdx)).TryParseEnum(Ajuste.Config.TwoStepSensor);

                // 790 - 791
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 792 - 793
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));

                // 794 - 795
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 796 - 797
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 798 - 804
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 806 - 812
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 814 - 815
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 816 - 823
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));

                // 824 - 825
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 826 - 827
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 828 - 829
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 830 - 831
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 832 - 833
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 834 - 835
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 836 - 837
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 838 - 839
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 840 - 841
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 842 - 843
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 844 - 845
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 846 - 847
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 848 - 849
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 850 - 851
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 852 - 853
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 854 - 855
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 856 - 857
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 858 - 859
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 860 - 861
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 862 - 891
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 892 - 893
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 894 - 895
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 896 - 897
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 898 - 899
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 900 - 901
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 902 - 903
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 904 - 905
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 906 - 907
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 908 - 909
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 910 - 911
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 912 - 913
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 914 - 915
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 916 - 917
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 918 - 919
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 920 - 921
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 922 - 923
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 924 - 925
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 926 - 927
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 928 - 929
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 930 - 931
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 932 - 933
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 934 - 935
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 936 - 937
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 938 - 939
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // 940 - 943
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));

                // 944 - 945
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 946 - 947
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.01;

                // 948 - 949
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

                // 950 - 951
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIdx));

                // convert on  Injector FuelFlow
                /*valores das vazões combustíveis de cada injetor
                    deve se ter uma gravação de 2 bytes de cada injetor
                    mas ao ler, vendo a qtidade de decimais aplica-se a correção desta precisão (valor de decimais)*/

                double injBankADivisor = 1;
                // Both divisors start at 1, so any DecQtty other than 1 or 2, such as 0 or an
                // unexpected 3, leaves the raw flow unscaled. Neither divisor can become 0, so the
                // divisions below always have a defined result. The raw flows are kept in the
                // locals injBankAFlow and injBankBFlow because bytes 762-765 are read before the
                // precision flags. The scale is therefore not yet known at the point those bytes
                // are read.
                double injBankBDivisor = 1;
                // Bank A precision comes from Inj_BankA_FuelFlow_DecQtty. The two tests cannot
                // both hold, so at most one divisor change happens and the test order does not
                // affect the result. A value of 2 selects 100 and a value of 1 selects 10, which
                // shift the stored integer by two or one decimal places. For example, a stored
                // 5025 with DecQtty 2 yields 50.25.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10;
                // Bank B is decided by its own flag, Inj_BankB_FuelFlow_DecQtty, independently of
                // bank A, so the two banks can carry different precisions. With bank A at 2 and
                // bank B at 0, raw flows of 4800 and 480 give 48 and 480. Both banks use the same
                // tests, so a change to the accepted DecQtty values has to be made in both blocks
                // to keep them consistent.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10;


                // injBankAFlow (bytes 762-763) holds the bank A injector flow. It
                // is divided by the bank A precision factor. For example, a raw 1234 becomes 12.34
                // when DecQtty is 2, 123.4 when it is 1, and stays 1234 for any other value. This
                // relies on AuxOutFlags2 having been parsed earlier, at bytes 816-823, so this
                // step must stay after that read.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
                // Likewise, injBankBFlow (bytes 764-765) holds the bank B injector flow and is scaled
                // by the bank B factor. A raw 1234 gives 12.34, 123.4 or 1234, depending on
                // Inj_BankB_FuelFlow_DecQtty.
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;


            }
            catch (Exception e)
            {
                // The handler only rethrows the caught exception to the caller; nothing is logged,
                // reset or rolled back here. Values go straight into Ajuste.Config as they are
                // decoded, so after a failure the fields decoded before that point hold their new
                // values and the later ones keep their previous contents. The caller has to decide
                // how to recover from that mixed state.
                throw e;
            }
        }
    }
}
