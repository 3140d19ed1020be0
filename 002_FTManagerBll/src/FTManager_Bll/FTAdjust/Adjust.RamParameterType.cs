/*
 * Maps named parameters, tables, sensor inputs and settings to fixed integer codes through the
 * nested enum RamParameterType, and adds the three-value TaxaDefaultMapEnum, both inside the
 * partial class Adjust. Each RamParameterType member's hex literal is its value, and the trailing
 * decimal comment restates that value. Members are not declared in numeric order. Families such as
 * per-gear, per-cylinder and per-sensor entries sit in runs of consecutive codes, and some runs
 * break across separate ranges. Nothing here holds state or runs logic, so any code that converts
 * members to or from integers depends only on these numbers.
 */
using System;

namespace FTManager_Bll.FTAdjust
{
    [Serializable()]
    public partial class Adjust
    {
        /// <summary>
        /// The underlying type is the default int, which is needed: several codes exceed 255 and
        /// would not fit a byte, while the largest here, 0x990 (2448), also fits a ushort. C#
        /// accepts two members with the same value, and then ToString or Enum.GetName on that value
        /// may return either name. A new member should therefore take an unused code.
        /// Enum.GetValues returns members sorted by value, not in this declaration order. Casting
        /// an integer that matches no member gives an unnamed value, which Enum.IsDefined reports
        /// as false.
        /// </summary>
        public enum RamParameterType
        {
            /// <summary>
            /// Zero is the enum default, so an unassigned field, a new array element or
            /// default(RamParameterType) all read as Nenhum.
            /// </summary>
            Nenhum = 0x0,
            Config_WheelTeeth = 0x9,
            Config_TeethOneAlignment = 0xF,
            /// <summary>
            /// The decimal comments must be kept in step with the hex literal when a value is
            /// edited; for example 0x28 is 2*16+8 = 40.
            /// </summary>
            InjFastAdjustA = 0x28, // 40
            InjFastAdjustB = 0x29, // 41
            /// <summary>
            /// A and B variants take adjacent codes (0x2A and 0x2B), and the MAP and TPS pairs
            /// follow directly at 0x2C and 0x2D.
            /// </summary>
            Inj_Main_MAP_TableA = 0x2A, // 42
            Inj_Main_MAP_TableB = 0x2B, // 43
            Inj_Main_TPS_TableA = 0x2C, // 44
            Inj_Main_TPS_TableB = 0x2D, // 45
            Ign_Main_MAP_Table = 0x2E, // 46
            Ign_Main_TPS_Table = 0x2F, // 47
            Inj_FastInjectPulse_Table = 0x30, // 48
            Inj_DecayInjectPulse_Table = 0x31, // 49
            FastInjDeltaMaxTps_0 = 0x32, // 50
            FastInjDeltaMaxTps_50 = 0x33, // 51
            FastInjColdPercent = 0x34, // 52
            Ign_Startup_Table = 0x35, // 53
            Inj_Aux_EngineTemp_Table = 0x3B, // 59
            Inj_Aux_AirTemp_Table = 0x3C, // 60
            Inj_Aux_MAP_Table = 0x3D, // 61
            Inj_Aux_TPS_Table = 0x3E, // 62
            /// <summary>
            /// The _Legacy members have codes of their own (0x3F here against 0x2A for
            /// Inj_Main_MAP_TableA), so they are separate entries and not aliases of the newer
            /// names.
            /// </summary>
            Inj_Main_MAP_TableA_Legacy = 0x3F, // 63
            Inj_Main_MAP_TableB_Legacy = 0x40, // 64
            Inj_Main_TPS_TableA_Legacy = 0x41, // 65
            Inj_Main_TPS_TableB_Legacy = 0x42, // 66
            Inj_Aux_RPM_Table_Legacy = 0x43, // 67
            Inj_EngineStart_Table = 0x44, // 68
            Inj_FirstPulse_Table = 0x45, // 69
            Inj_TPSIdle_Table = 0x46, // 70
            Inj_CylinderTrim_RPM_Table = 0x47, // 71
            Ign_Main_RPM_Table_Legacy = 0x48, // 72
            IgnFastAdjust = 0x49, // 73
            Ign_Aux_MAP_Table_Legacy = 0x4A, // 74
            Ign_Aux_TPS_Table_Legacy = 0x4B, // 75
            Ign_Aux_MAP_Table = 0x4C, // 76
            Ign_Aux_TPS_Table = 0x4D, // 77
            Ign_Aux_EngineTemp_Table = 0x4E, // 78
            Ign_Aux_AirTemp_Table = 0x4F, // 79
            Ign_CylinderTrim_Table = 0x50, // 80
            Ign_Rotary_Time_Split_MAP_Table = 0x51, // 81
            Ign_Rotary_Time_Split_TPS_Table = 0x52, // 82
            Inj_DeadTime_TableA = 0x55, // 85
            Inj_DeadTime_TableB = 0x56, // 86
            Ign_Dwell_Table = 0x57, // 87
            Inj_Enrich_PostStart_Table = 0x58, // 88
            Inj_Fase = 0x59, // 89
            /// <summary>
            /// The SEN_*_INPUT codes from 0x63 to 0x73 step by four (99, 103, 107, 111, 115), but
            /// SEN_LAMBDA2_INPUT breaks that stride at 0x75, so no code in this group can be
            /// computed from its neighbour.
            /// </summary>
            SEN_OILPRESS_INPUT = 0x63, // 99
            SEN_COMBPRESS_INPUT = 0x67, // 103
            SEN_TEMPAIR_INPUT = 0x6B, // 107
            SEN_TEMPMOTOR_INPUT = 0x6F, // 111
            SEN_LAMBDA1_INPUT = 0x73, // 115
            SEN_LAMBDA2_INPUT = 0x75, // 117
            /// <summary>
            /// From here the values pass 255; 0x1ED is 1*256+14*16+13 = 493.
            /// </summary>
            SEN_NITROPRESS_INPUT = 0x1ED, // 493
            SEN_CLUTCHPRESS_INPUT = 0x1EF, // 495
            SEN_YAWRATE_INPUT = 0x232, // 562
            SEN_RIDEHEIGHT_INPUT = 0x233, // 563
            /// <summary>
            /// Cylinders 1 to 12 are consecutive, so cylinder n is 0x26A + n: cylinder 5 is 0x26A+5
            /// = 0x26F. The formula holds only for n from 1 to 12, because 0x26A itself is
            /// Inj_Lambda_Time_Limits_Tbl and 0x277 is SEN_Lambda_Left_Input.
            /// </summary>
            SEN_Lambda_Cylinder1_Input = 0x26B, // 619
            SEN_Lambda_Cylinder2_Input = 0x26C, // 620
            SEN_Lambda_Cylinder3_Input = 0x26D, // 621
            SEN_Lambda_Cylinder4_Input = 0x26E, // 622
            SEN_Lambda_Cylinder5_Input = 0x26F, // 623
            SEN_Lambda_Cylinder6_Input = 0x270, // 624
            SEN_Lambda_Cylinder7_Input = 0x271, // 625
            SEN_Lambda_Cylinder8_Input = 0x272, // 626
            SEN_Lambda_Cylinder9_Input = 0x273, // 627
            SEN_Lambda_Cylinder10_Input = 0x274, // 628
            SEN_Lambda_Cylinder11_Input = 0x275, // 629
            SEN_Lambda_Cylinder12_Input = 0x276, // 630
            SEN_Lambda_Left_Input = 0x277, // 631
            SEN_Lambda_Right_Input = 0x278, // 632
            SEN_Lambda_Exaust_Input = 0x279, // 633
            /// <summary>
            /// EGT cylinder n is 0x279 + n for n from 1 to 12. For example cylinder 12 is 0x279+0xC
            /// = 0x285, while n = 0 would land on SEN_Lambda_Exaust_Input.
            /// </summary>
            SEN_EGT_Cylinder1_Input = 0x27A, // 634
            SEN_EGT_Cylinder2_Input = 0x27B, // 635
            SEN_EGT_Cylinder3_Input = 0x27C, // 636
            SEN_EGT_Cylinder4_Input = 0x27D, // 637
            SEN_EGT_Cylinder5_Input = 0x27E, // 638
            SEN_EGT_Cylinder6_Input = 0x27F, // 639
            SEN_EGT_Cylinder7_Input = 0x280, // 640
            SEN_EGT_Cylinder8_Input = 0x281, // 641
            SEN_EGT_Cylinder9_Input = 0x282, // 642
            SEN_EGT_Cylinder10_Input = 0x283, // 643
            SEN_EGT_Cylinder11_Input = 0x284, // 644
            SEN_EGT_Cylinder12_Input = 0x285, // 645
            SEN_EGT_Left_Input = 0x286, // 646
            SEN_EGT_Right_Input = 0x287, // 647
            SEN_EGT_Exaust_Input = 0x288, // 648
            SEN_Lambda_Narrow_Input = 0x28F, // 655
            SEN_BRAKEPRESS_INPUT = 0x380, // 896
            /// <summary>
            /// This member is declared after codes near 0x380, but its value 0xA3 (163) is far
            /// smaller; position in this list says nothing about numeric order.
            /// </summary>
            Boost_RPM_Ctrl_Table = 0xA3, // 163
            Inj_CylinderTrim_MAP_Table = 0xD0, // 208
            Time_Based_RevLimiter_Table = 0xE3, // 227
            Speed_Based_RevLimiter_Table = 0xE4, // 228
            Nitro_RPM_Ctrl_Table = 0xF7, // 247
            Nitro_Enrichment_TPS_Table = 0xF8, // 248
            Nitro_Enrichment_MAP_Table = 0xF9, // 249
            Nitro_TimingRetard_Table = 0xFA, // 250
            ETC_Slew_Control_Table = 0x5B, // 91
            ETC_Ref_Control_Table = 0x5C, // 92
            Idle_Target_Pos_Table = 0x5D, // 93
            Idle_PostStart_Pos_Table = 0x5E, // 94
            Idle_Target_RPM_Table = 0x5F, // 95
            Idle_PostStart_RPMTable = 0x60, // 96
            StatusEvents = 0x62, // 98
            TPSCalibration = 0x7E, // 126
            IgnitionCalibration = 0x7F, // 127
            EngineConfig = 0x11B, // 283
            OutputConfig = 0x11C, // 284
            /// <summary>
            /// Sensor n for n from 1 to 11 is 0x11C + n, so Sensor11Config is 0x11C+11 = 0x127.
            /// Applying the same formula for n = 12 gives 0x128, which is InterfaceConfig, not a
            /// sensor.
            /// </summary>
            Sensor1Config = 0x11D, // 285
            Sensor2Config = 0x11E, // 286
            Sensor3Config = 0x11F, // 287
            Sensor4Config = 0x120, // 288
            Sensor5Config = 0x121, // 289
            Sensor6Config = 0x122, // 290
            Sensor7Config = 0x123, // 291
            Sensor8Config = 0x124, // 292
            Sensor9Config = 0x125, // 293
            Sensor10Config = 0x126, // 294
            Sensor11Config = 0x127, // 295
            InterfaceConfig = 0x128, // 296
            LogConfig = 0x129, // 297
            OutManualTest = 0xCF, // 207
            Datalogger = 0x77, // 119
            /// <summary>
            /// The five Adjust_N_Name codes are scattered (0x71, 0x72, 0x74, 0x76, 0xA5),
            /// interleaved with SEN_LAMBDA1_INPUT at 0x73 and SEN_LAMBDA2_INPUT at 0x75. A name
            /// code for slot N cannot be derived by arithmetic and must be looked up by member.
            /// </summary>
            Adjust_1_Name = 0x71, // 113
            Adjust_2_Name = 0x72, // 114
            Adjust_3_Name = 0x74, // 116
            Adjust_4_Name = 0x76, // 118
            Adjust_5_Name = 0xA5, // 165
            Active_Adjust = 0x119, // 281
            Erase_Adjust = 0x70, // 112
            Serial = 0xA7, // 167
            GeralVersion = 0xA8, // 168
            PasswordTunner = 0xB7, // 183
            PasswordECU = 0xB8, // 184
            PasswordFlags = 0xB9, // 185
            HardwareVersion = 0xBC, // 188
            Time_TimingRetard_Table = 0x16F, // 367
            Time_Enrichment_Table = 0x170, // 368
            Gear_Change_Retard_Table = 0x176, // 374
            Two_Step_Spool_Table = 0x177, // 375
            Gear_Retard_Table = 0x178, // 376
            CrkShf_TmrRetValue_Tbl = 0x179, // 377
            CrkShf_TmrRetRPM_Tbl = 0x17A, // 378
            DrvShf_TmrRetValue_Sup_Tbl = 0x17B, // 379
            DrvShf_TmrRetValue_Inf_Tbl = 0x17C, // 380
            DrvShf_TmrRetRPM_Sup_Tbl = 0x17D, // 381
            DrvShf_TmrRetRPM_Inf_Tbl = 0x17E, // 382
            DrvShf_RevLimiterRPM_Tbl = 0x17F, // 383
            DrvShf_TmrRetSpeed_Sup_Tbl = 0x1A1, // 417
            DrvShf_TmrRetSpeed_Inf_Tbl = 0x1A2, // 418
            DrvShf_RevLimiterSpeed_Tbl = 0x1A3, // 419
            Inj_Map_Lambda_Table = 0x1AE, // 430
            Inj_Tps_Lambda_Table = 0x1B7, // 439
            Inj_ClosedLoop_MAP_TableA = 0x1AF, // 431
            Inj_ClosedLoop_MAP_TableB = 0x1B0, // 432
            Inj_ClosedLoop_TPS_TableA = 0x1B1, // 433
            Inj_ClosedLoop_TPS_TableB = 0x1B2, // 434
            Inj_LambdaLimitsMap_Table = 0x1B8, // 440
            Inj_LambdaLimitsTps_Table = 0x1C4, // 452
            AlcoholO2_Calibration = 0x1C8, // 456
            FTManager_DataloggerSettings = 0x1CC, // 460
            /// <summary>
            /// The _V2 entry has its own code 0x45C (1116), far from the first version's 0x1CC
            /// (460), so the two coexist as distinct members.
            /// </summary>
            FTManager_DataloggerSettings_V2 = 0x45C, // 1116
            Gear_Enrich_Table = 0x193, // 403
            Inj_ProN_TableA = 0x1E1, // 481
            Inj_ProN_Press_Tbl = 0x1E3, // 483
            Inj_ProN_Cylinder_Tbl = 0x1E4, // 484
            Inj_Lambda_Time_Tbl = 0x1E5, // 485
            Inj_Lambda_RPM_Gear_Tbl = 0x1E6, // 486
            Inj_Lambda_RPM_Stage_Tbl = 0x1E7, // 487
            Inj_Lambda_Time_Stage_Tbl = 0x1E8, // 488
            Ign_ProN_Tbl = 0x1E9, // 489
            ProN_Stages_Time_Tbl = 0x1EA, // 490
            ProN_Stages_RPM_Tbl = 0x1FD, // 509
            Nitro_Time_Ctrl_Table = 0x1FE, // 510
            Nitro_Speed_Ctrl_Table = 0x1FF, // 511
            Boost_Time_Ctrl_Table = 0x200, // 512
            Boost_Speed_Ctrl_Table = 0x201, // 513
            /// <summary>
            /// Sensors 12 to 20 resume at 0x2AB rather than after Sensor11Config. Here sensor n is
            /// 0x29F + n, so Sensor20Config is 0x29F+20 = 0x2B3; this formula is valid only for n
            /// from 12 to 20.
            /// </summary>
            Sensor12Config = 0x2AB, // 683
            Sensor13Config = 0x2AC, // 684
            Sensor14Config = 0x2AD, // 685
            Sensor15Config = 0x2AE, // 686
            Sensor16Config = 0x2AF, // 687
            Sensor17Config = 0x2B0, // 688
            Sensor18Config = 0x2B1, // 689
            Sensor19Config = 0x2B2, // 690
            Sensor20Config = 0x2B3, // 691
            Gear_Change_Enrichment_Table = 0x21B, // 539
            Nitro_PWMBased_Enrich_Table = 0x222, // 546
            Nitro_PWMBased_Retard_Table = 0x223, // 547
            Display_Calibration = 0x229, // 553
            ProNitro_Inj_Off_Tbl = 0x230, // 560
            ProNitro_Ign_Off_Tbl = 0x231, // 561
            CrkShf_Time_RevLim_Cut = 0x24E, // 590
            DrvShf_Time_RevLim_Cut = 0x24F, // 591
            DrvShf_Time_SpdLim_Cut = 0x250, // 592
            CanSettings = 0x25D, // 605
            Inj_Lambda_Time_Limits_Tbl = 0x26A, // 618
            SensorsSettings = 0x290, // 656
            TimeFuncTest = 0x293, // 659
            Wstgt_Target_Time_Table = 0x2D0, // 720
            Wstgt_Target_Gear_RPM_Table = 0x2D1, // 721
            Wstgt_Target_Gear_Time_Table = 0x2D2, // 722
            Wstgt_DeadTime_Table = 0x2D5, // 725
            Ign_Dwell_Rpm_Volt_Table = 0x2DD, // 733
            Ign_Dwell_Map_Volt_Table = 0x2DF, // 735
            Generic_Parameters = 0x2E4, // 740
            Wstgt_Target_RPM_Table = 0x2E6, // 742
            LedBar_Color_Tbl = 0x30F, // 783
            LedBar_RPM_Tbl = 0x310, // 784
            LedsConfig = 0x317, // 791
            Accelerometer_Calibration = 0x32D, // 813
            Dashboard_Secondary_1 = 0x32E, // 814
            Dashboard_Secondary_2 = 0x32F, // 815
            Dashboard_Secondary_3 = 0x330, // 816
            Engine_Start_Stop = 0x33B, // 827
            GenPWMOut_MAP_Ctrl_Table = 0x86, // 134
            /// <summary>
            /// Gears 1 to 6 of this family are consecutive (gear n is 0x342 + n, giving 0x348 for
            /// gear 6), but gear 7 is 0x4EF rather than 0x349. Any per-gear arithmetic must switch
            /// base after gear 6.
            /// </summary>
            WstgtCtrl_Tar_G1_Time_Table = 0x343, // 835
            WstgtCtrl_Tar_G2_Time_Table = 0x344, // 836
            WstgtCtrl_Tar_G3_Time_Table = 0x345, // 837
            WstgtCtrl_Tar_G4_Time_Table = 0x346, // 838
            WstgtCtrl_Tar_G5_Time_Table = 0x347, // 839
            WstgtCtrl_Tar_G6_Time_Table = 0x348, // 840
            Wheelie_Height_Tmr_Ret_Table = 0x34A, // 842
            Wheelie_YawRate_Tmr_Ret_Table = 0x34B, // 843
            Wheelie_Height_Tmr_Cut_Table = 0x34C, // 844
            Wheelie_YawRate_Tmr_Cut_Table = 0x34D, // 845
            /// <summary>
            /// The RPM tables for gears 1 to 6 follow the same split: gear n is 0x34D + n, up to
            /// 0x353. Gears 7 to 10 continue at 0x4F3.
            /// </summary>
            WstgtCtrl_Tar_G1_RPM_Table = 0x34E, // 846
            WstgtCtrl_Tar_G2_RPM_Table = 0x34F, // 847
            WstgtCtrl_Tar_G3_RPM_Table = 0x350, // 848
            WstgtCtrl_Tar_G4_RPM_Table = 0x351, // 849
            WstgtCtrl_Tar_G5_RPM_Table = 0x352, // 850
            WstgtCtrl_Tar_G6_RPM_Table = 0x353, // 851
            Ign_Energy_Rpm_Map_Table = 0x357, // 855
            SecurityConfig = 0x358, // 856
            HardCut_RPM_Tbl = 0x359, // 857
            AuxPump_Pulse_Time_Tbl = 0x35F, // 863
            LineLock_PWM_Table = 0x37F, // 895
            MaxThrottlePos_Limit_Table = 0x398, // 920
            Eletro1_PWM_Duty_EngTemp_Table = 0x3BD, // 957
            /// <summary>
            /// The three traction-control families use blocks of six, with bases eight apart.
            /// Time_n is 0x3EE + n, RPM_n is 0x3F6 + n and Speed_n is 0x3FE + n. For example RPM_4
            /// is 0x3F6+4 = 0x3FA, and the codes 0x3F5, 0x3F6, 0x3FD and 0x3FE between the blocks
            /// belong to no member.
            /// </summary>
            Tbl_TractionCtrl_TPS_Time_1 = 0x3EF, // 1007
            Tbl_TractionCtrl_TPS_Time_2 = 0x3F0, // 1008
            Tbl_TractionCtrl_TPS_Time_3 = 0x3F1, // 1009
            Tbl_TractionCtrl_TPS_Time_4 = 0x3F2, // 1010
            Tbl_TractionCtrl_TPS_Time_5 = 0x3F3, // 1011
            Tbl_TractionCtrl_TPS_Time_6 = 0x3F4, // 1012
            Tbl_TractionCtrl_TPS_RPM_1 = 0x3F7, // 1015
            Tbl_TractionCtrl_TPS_RPM_2 = 0x3F8, // 1016
            Tbl_TractionCtrl_TPS_RPM_3 = 0x3F9, // 1017
            Tbl_TractionCtrl_TPS_RPM_4 = 0x3FA, // 1018
            Tbl_TractionCtrl_TPS_RPM_5 = 0x3FB, // 1019
            Tbl_TractionCtrl_TPS_RPM_6 = 0x3FC, // 1020
            Tbl_TractionCtrl_TPS_Speed_1 = 0x3FF, // 1023
            Tbl_TractionCtrl_TPS_Speed_2 = 0x400, // 1024
            Tbl_TractionCtrl_TPS_Speed_3 = 0x401, // 1025
            Tbl_TractionCtrl_TPS_Speed_4 = 0x402, // 1026
            Tbl_TractionCtrl_TPS_Speed_5 = 0x403, // 1027
            Tbl_TractionCtrl_TPS_Speed_6 = 0x404, // 1028
            Idle_Target_Pos_ETC_Table = 0x440, // 1088
            Odometer_Total = 0x441, // 1089
            Odometer_Parcial = 0x442, // 1090
            Odometer_Enable = 0x443, // 1091
            Hourmeter_Total = 0x444, // 1092
            Hourmeter_Parcial = 0x445, // 1093
            Hourmeter_Enable = 0x446, // 1094
            PasswordMaintenance = 0x44C, // 1100
            SplashScreen_Enable = 0x45A, // 1114
            SplashScreen_Timeout = 0x45B, // 1115
            Ign_FlexFuel_Main_MAP_Table = 0x466, // 1126
            Ign_FlexFuel_Main_TPS_Table = 0x467, // 1127
            Inj_FlexFuel_Main_MAP_Table = 0x468, // 1128
            Inj_FlexFuel_Main_TPS_Table = 0x469, // 1129
            Inj_FlexFuel_StartPrime_Table = 0x46A, // 1130
            Inj_FlexFuel_Fast_Table = 0x46B, // 1131
            Inj_FlexFuel_Lambda_MAP_Table = 0x46C, // 1132
            Inj_FlexFuel_Lambda_TPS_Table = 0x46D, // 1133
            FlexFuel_WsgtControl_Table = 0x46E, // 1134
            FlexFuel_GenPWM_Table = 0x46F, // 1135
            Alerts_FlexFuel_MaxP_Table = 0x470, // 1136
            Ign_MechFuel_Stages_Table = 0x48D, // 1165
            VVTI_Intake_Target_MAP_Tbl = 0x4BD, // 1213
            VVTI_Intake_Target_TPS_Tbl = 0x4BE, // 1214
            VVTI_Exaust_Target_MAP_Tbl = 0x4BF, // 1215
            VVTI_Exaust_Target_TPS_Tbl = 0x4C0, // 1216
            InjFast_TPS_DeadZone = 0x4B6, // 1206
            InjDecay_TPS_DeadZone = 0x4B7, // 1207
            WstgtCtrl_Tar_Speed_Tbl = 0x4B8, // 1208
            Nitro2_RPM_Ctrl_Tbl = 0x4A8, // 1192
            Nitro2_Speed_Ctrl_Tbl = 0x4A9, // 1193
            Nitro2_Time_Ctrl_Tbl = 0x4AA, // 1194
            Nitro2_TimingRetard_Tbl = 0x4AB, // 1195
            Nitro2_Enrichment_MAP_Tbl = 0x4AC, // 1196
            Nitro2_Enrichment_TPS_Tbl = 0x4AD, // 1197
            Nitro2_PWMBased_Enrichment = 0x4AE, // 1198
            Nitro2_PWMBased_Retard = 0x4AF, // 1199
            VVTI_Calibration = 0x4C9, // 1225
            /// <summary>
            /// These four continue the gear 1 to 6 time tables declared earlier. Gear n for n from
            /// 7 to 10 is 0x4E8 + n, so gear 10 is 0x4E8+10 = 0x4F2.
            /// </summary>
            WstgtCtrl_Tar_G7_Time_Table = 0x4EF, // 1263
            WstgtCtrl_Tar_G8_Time_Table = 0x4F0, // 1264
            WstgtCtrl_Tar_G9_Time_Table = 0x4F1, // 1265
            WstgtCtrl_Tar_G10_Time_Table = 0x4F2, // 1266
            /// <summary>
            /// The RPM tables for gears 7 to 10 directly follow the time tables: gear n is 0x4EC +
            /// n, so gear 7 is 0x4F3.
            /// </summary>
            WstgtCtrl_Tar_G7_RPM_Table = 0x4F3, // 1267
            WstgtCtrl_Tar_G8_RPM_Table = 0x4F4, // 1268
            WstgtCtrl_Tar_G9_RPM_Table = 0x4F5, // 1269
            WstgtCtrl_Tar_G10_RPM_Table = 0x4F6, // 1270
            AutoGBox_GearChange_Tbl = 0x52C, // 1324
            Lockup_Tbl = 0x52D, // 1325
            AutoGBox_LnPres_Tbl = 0x52E, // 1326
            AutoGBox_LnPres_TTrim_Tbl = 0x52F, // 1327
            AutoGBox_LnPres_CTrim_Tbl = 0x530, // 1328
            /// <summary>
            /// Like the other versioned names, EngineConfig, EngineConfig_v2 and EngineConfig_v3
            /// carry separate codes (0x11B, 0x546, 0x91B).
            /// </summary>
            EngineConfig_v2 = 0x546, // 1350
            AutoGBox_Accumulator_Tbl = 0x579, // 1401
            WstgtCtrl2_Tar_Time_Table = 0x5D5, // 1493
            WstgtCtrl2_DeadTime_Table = 0x5D6, // 1494
            WstgtCtrl2_Tar_RPM_Table = 0x5D7, // 1495
            WstgtCtrl2_Tar_Speed_Tbl = 0x5D8, // 1496
            /// <summary>
            /// Unlike the first wastegate family, this one keeps all ten gears contiguous. Time
            /// gear n is 0x5D8 + n (0x5D9 to 0x5E2), and RPM gear n is 0x5E2 + n (0x5E3 to 0x5EC).
            /// </summary>
            WstgtCtrl2_Tar_G1_Time_Table = 0x5D9, // 1497
            WstgtCtrl2_Tar_G2_Time_Table = 0x5DA, // 1498
            WstgtCtrl2_Tar_G3_Time_Table = 0x5DB, // 1499
            WstgtCtrl2_Tar_G4_Time_Table = 0x5DC, // 1500
            WstgtCtrl2_Tar_G5_Time_Table = 0x5DD, // 1501
            WstgtCtrl2_Tar_G6_Time_Table = 0x5DE, // 1502
            WstgtCtrl2_Tar_G7_Time_Table = 0x5DF, // 1503
            WstgtCtrl2_Tar_G8_Time_Table = 0x5E0, // 1504
            WstgtCtrl2_Tar_G9_Time_Table = 0x5E1, // 1505
            WstgtCtrl2_Tar_G10_Time_Table = 0x5E2, // 1506
            WstgtCtrl2_Tar_G1_RPM_Table = 0x5E3, // 1507
            WstgtCtrl2_Tar_G2_RPM_Table = 0x5E4, // 1508
            WstgtCtrl2_Tar_G3_RPM_Table = 0x5E5, // 1509
            WstgtCtrl2_Tar_G4_RPM_Table = 0x5E6, // 1510
            WstgtCtrl2_Tar_G5_RPM_Table = 0x5E7, // 1511
            WstgtCtrl2_Tar_G6_RPM_Table = 0x5E8, // 1512
            WstgtCtrl2_Tar_G7_RPM_Table = 0x5E9, // 1513
            WstgtCtrl2_Tar_G8_RPM_Table = 0x5EA, // 1514
            WstgtCtrl2_Tar_G9_RPM_Table = 0x5EB, // 1515
            WstgtCtrl2_Tar_G10_RPM_Table = 0x5EC, // 1516
            ALS_Opening_Table = 0x60C, // 1548
            HardCut_Gear_Table = 0x61E, // 1566
            Alerts_MinOilPress_RPM_Table = 0x61F, // 1567
            Egate_Tar_Time_Table = 0x65F, // 1631
            Egate_Tar_RPM_Table = 0x660, // 1632
            Egate_Tar_Speed_Tbl = 0x661, // 1633
            /// <summary>
            /// Time gear n is 0x661 + n, so gear 10 is 0x661+0xA = 0x66B. RPM gear n is 0x66B + n,
            /// so gear 1 of the RPM run is 0x66C.
            /// </summary>
            Egate_Tar_G1_Time_Table = 0x662, // 1634
            Egate_Tar_G2_Time_Table = 0x663, // 1635
            Egate_Tar_G3_Time_Table = 0x664, // 1636
            Egate_Tar_G4_Time_Table = 0x665, // 1637
            Egate_Tar_G5_Time_Table = 0x666, // 1638
            Egate_Tar_G6_Time_Table = 0x667, // 1639
            Egate_Tar_G7_Time_Table = 0x668, // 1640
            Egate_Tar_G8_Time_Table = 0x669, // 1641
            Egate_Tar_G9_Time_Table = 0x66A, // 1642
            Egate_Tar_G10_Time_Table = 0x66B, // 1643
            Egate_Tar_G1_RPM_Table = 0x66C, // 1644
            Egate_Tar_G2_RPM_Table = 0x66D, // 1645
            Egate_Tar_G3_RPM_Table = 0x66E, // 1646
            Egate_Tar_G4_RPM_Table = 0x66F, // 1647
            Egate_Tar_G5_RPM_Table = 0x670, // 1648
            Egate_Tar_G6_RPM_Table = 0x671, // 1649
            Egate_Tar_G7_RPM_Table = 0x672, // 1650
            Egate_Tar_G8_RPM_Table = 0x673, // 1651
            Egate_Tar_G9_RPM_Table = 0x674, // 1652
            Egate_Tar_G10_RPM_Table = 0x675, // 1653
            EGateCtrl_Target_Position_RPM = 0x676, // 1654
            EGate1Ctrl_Flow_Table = 0x677, // 1655
            EGate2Ctrl_Flow_Table = 0x678, // 1656
            EGate1ManualCalibration = 0x6A4, // 1700
            EGate2ManualCalibration = 0x6A5, // 1701
            EGate1AutoCalibration = 0x6AB, // 1707
            EGate2AutoCalibration = 0x6AC, // 1708
            /// <summary>
            /// The GN entry sits just before gear 1, so gear n is 0x6B6 + n for n from 0 to 10,
            /// with n = 0 giving the GN table and n = 10 giving 0x6C0.
            /// </summary>
            ETC_Open_GN_RPM_Table = 0x6B6, // 1718
            ETC_Open_G1_RPM_Table = 0x6B7, // 1719
            ETC_Open_G2_RPM_Table = 0x6B8, // 1720
            ETC_Open_G3_RPM_Table = 0x6B9, // 1721
            ETC_Open_G4_RPM_Table = 0x6BA, // 1722
            ETC_Open_G5_RPM_Table = 0x6BB, // 1723
            ETC_Open_G6_RPM_Table = 0x6BC, // 1724
            ETC_Open_G7_RPM_Table = 0x6BD, // 1725
            ETC_Open_G8_RPM_Table = 0x6BE, // 1726
            ETC_Open_G9_RPM_Table = 0x6BF, // 1727
            ETC_Open_G10_RPM_Table = 0x6C0, // 1728
            EGateStatus = 0x6D3, // 1747
            EGate_PosInit_Tar_Tbl = 0x6EC, // 1772
            EGate_P_Var_Tbl = 0x6ED, // 1773
            EGate_I_Var_Tbl = 0x6EE, // 1774
            EGate_D_Var_Tbl = 0x6EF, // 1775
            Ign_CylinderTrim_Time_Table = 0x6F5, // 1781
            Inj_CylinderTrim_Time_Table = 0x6F6, // 1782
            Nitro2_MAP_Ctrl_Table = 0x728, // 1832
            Nitro1_MAP_Ctrl_Table = 0x729, // 1833
            Consu_Total = 0x72B, // 1835
            Dist_Total = 0x72C, // 1836
            /// <summary>
            /// Boost time gear n is 0x74B + n and boost RPM gear n is 0x755 + n. For example gear 3
            /// RPM is 0x755+3 = 0x758.
            /// </summary>
            Boost_Gear1_Time_Table = 0x74C, // 1868
            Boost_Gear2_Time_Table = 0x74D, // 1869
            Boost_Gear3_Time_Table = 0x74E, // 1870
            Boost_Gear4_Time_Table = 0x74F, // 1871
            Boost_Gear5_Time_Table = 0x750, // 1872
            Boost_Gear6_Time_Table = 0x751, // 1873
            Boost_Gear7_Time_Table = 0x752, // 1874
            Boost_Gear8_Time_Table = 0x753, // 1875
            Boost_Gear9_Time_Table = 0x754, // 1876
            Boost_Gear10_Time_Table = 0x755, // 1877
            Boost_Gear1_RPM_Table = 0x756, // 1878
            Boost_Gear2_RPM_Table = 0x757, // 1879
            Boost_Gear3_RPM_Table = 0x758, // 1880
            Boost_Gear4_RPM_Table = 0x759, // 1881
            Boost_Gear5_RPM_Table = 0x75A, // 1882
            Boost_Gear6_RPM_Table = 0x75B, // 1883
            Boost_Gear7_RPM_Table = 0x75C, // 1884
            Boost_Gear8_RPM_Table = 0x75D, // 1885
            Boost_Gear9_RPM_Table = 0x75E, // 1886
            Boost_Gear10_RPM_Table = 0x75F, // 1887
            /// <summary>
            /// The four nitro blocks of ten follow each other without gaps. Nitro1 RPM starts at
            /// 0x760, Nitro2 RPM at 0x76A, Nitro1 TIME at 0x774 and Nitro2 TIME at 0x77E, so each
            /// block's gear n is its start + n − 1. For example Nitro2 TIME gear 4 is 0x77E+3 =
            /// 0x781.
            /// </summary>
            Nitro1_Gear1_RPM_Table = 0x760, // 1888
            Nitro1_Gear2_RPM_Table = 0x761, // 1889
            Nitro1_Gear3_RPM_Table = 0x762, // 1890
            Nitro1_Gear4_RPM_Table = 0x763, // 1891
            Nitro1_Gear5_RPM_Table = 0x764, // 1892
            Nitro1_Gear6_RPM_Table = 0x765, // 1893
            Nitro1_Gear7_RPM_Table = 0x766, // 1894
            Nitro1_Gear8_RPM_Table = 0x767, // 1895
            Nitro1_Gear9_RPM_Table = 0x768, // 1896
            Nitro1_Gear10_RPM_Table = 0x769, // 1897
            Nitro2_Gear1_RPM_Table = 0x76A, // 1898
            Nitro2_Gear2_RPM_Table = 0x76B, // 1899
            Nitro2_Gear3_RPM_Table = 0x76C, // 1900
            Nitro2_Gear4_RPM_Table = 0x76D, // 1901
            Nitro2_Gear5_RPM_Table = 0x76E, // 1902
            Nitro2_Gear6_RPM_Table = 0x76F, // 1903
            Nitro2_Gear7_RPM_Table = 0x770, // 1904
            Nitro2_Gear8_RPM_Table = 0x771, // 1905
            Nitro2_Gear9_RPM_Table = 0x772, // 1906
            Nitro2_Gear10_RPM_Table = 0x773, // 1907
            Nitro1_Gear1_TIME_Table = 0x774, // 1908
            Nitro1_Gear2_TIME_Table = 0x775, // 1909
            Nitro1_Gear3_TIME_Table = 0x776, // 1910
            Nitro1_Gear4_TIME_Table = 0x777, // 1911
            Nitro1_Gear5_TIME_Table = 0x778, // 1912
            Nitro1_Gear6_TIME_Table = 0x779, // 1913
            Nitro1_Gear7_TIME_Table = 0x77A, // 1914
            Nitro1_Gear8_TIME_Table = 0x77B, // 1915
            Nitro1_Gear9_TIME_Table = 0x77C, // 1916
            Nitro1_Gear10_TIME_Table = 0x77D, // 1917
            Nitro2_Gear1_TIME_Table = 0x77E, // 1918
            Nitro2_Gear2_TIME_Table = 0x77F, // 1919
            Nitro2_Gear3_TIME_Table = 0x780, // 1920
            Nitro2_Gear4_TIME_Table = 0x781, // 1921
            Nitro2_Gear5_TIME_Table = 0x782, // 1922
            Nitro2_Gear6_TIME_Table = 0x783, // 1923
            Nitro2_Gear7_TIME_Table = 0x784, // 1924
            Nitro2_Gear8_TIME_Table = 0x785, // 1925
            Nitro2_Gear9_TIME_Table = 0x786, // 1926
            Nitro2_Gear10_TIME_Table = 0x787, // 1927
            AutoGearBox_Interm_Out_UpMap = 0x78B, // 1931
            AutoGearBox_Interm_Out_DnMap = 0x78C, // 1932
            AutoGearBox_Gear_Comp_Timer = 0x78D, // 1933
            AutoGearBox_Gear_Detect_Timer = 0x796, // 1942
            OBD2_Vin = 0x79D, // 1949
            OBD2_Addr = 0x7B2, // 1970
            /// <summary>
            /// Torque entries run from 0x7C4 to 0x7CC and regeneration entries from 0x7CD to 0x7D6.
            /// The regeneration block has one more member, BrakePress, so the two lists do not pair
            /// up by offset at their ends.
            /// </summary>
            EV_Torque_PedalPos_Tbl = 0x7C4, // 1988
            EV_Torque_RPM_Tbl = 0x7C5, // 1989
            EV_Torque_Speed_Tbl = 0x7C6, // 1990
            EV_Torque_OpenBatteryVoltage_Tbl = 0x7C7, // 1991
            EV_Torque_BatterySOC_Tbl = 0x7C8, // 1992
            EV_Torque_OpenCellVoltage_Tbl = 0x7C9, // 1993
            EV_Torque_TempBattery_Tbl = 0x7CA, // 1994
            EV_Torque_TempInv_Tbl = 0x7CB, // 1995
            EV_Torque_TempMotor_Tbl = 0x7CC, // 1996
            EV_Regen_PedalPos_Tbl = 0x7CD, // 1997
            EV_Regen_RPM_Tbl = 0x7CE, // 1998
            EV_Regen_Speed_Tbl = 0x7CF, // 1999
            EV_Regen_OpenBatteryVoltage_Tbl = 0x7D0, // 2000
            EV_Regen_BatterySOC_Tbl = 0x7D1, // 2001
            EV_Regen_OpenCellVoltage_Tbl = 0x7D2, // 2002
            EV_Regen_TempBattery_Tbl = 0x7D3, // 2003
            EV_Regen_TempInv_Tbl = 0x7D4, // 2004
            EV_Regen_TempMotor_Tbl = 0x7D5, // 2005
            EV_Regen_BrakePress_Tbl = 0x7D6, // 2006
            EV_TorquePWMOut_Table = 0x83F, // 2111
            EV_Last_Trip_Efficiency_Prm = 0x841, // 2113
            EV_Last_Charge_Efficiency_Prm = 0x842, // 2114
            EV_Total_Efficiency_Prm = 0x843, // 2115
            EVConfig = 0x844, // 2116
            MAF_Lim_RPM_Tbl = 0x84A, // 2122
            MAF_Lim_TPS_Tbl = 0x84B, // 2123
            MAF_Lim_MAP_Tbl = 0x84C, // 2124
            MAF_Setup_Tbl = 0x84D, // 2125
            ETC_SlewRate_Open_Tbl = 0x856, // 2134
            ETC_SlewRate_Close_Tbl = 0x857, // 2135
            Egate_Corr_TPS_Tbl = 0x874, // 2164
            EngineConfig_v3 = 0x91B, // 2331
            WMI_Enrichement_MAP_Tbl = 0x94F, // 2383
            WMI_Enrichement_PWM_Tbl = 0x950, // 2384
            WMI_Retard_PWM_Tbl = 0x951, // 2385
            WMI_Retard_RPM_Tbl = 0x952, // 2386
            WMI_Pwm_EngineTemp_Tbl = 0x953, // 2387
            WMI_Pwm_AirTemp_Tbl = 0x954, // 2388
            WMI_Pwm_EgtTemp_Tbl = 0x955, // 2389
            WMI_Pwm_LambdaTarget_Tbl = 0x956, // 2390
            WMI_MAP_Tbl = 0x957, // 2391
            WMI_Time_Tbl = 0x958, // 2392
            WMI_AirTemp_Tbl = 0x959, // 2393
            WMI_EgtTemp_Tbl = 0x95A, // 2394
            WMI_Enrichement_TPS_Tbl = 0x960, // 2400
            TCU_Torque_TPS_Tbl = 0x969, // 2409
            TCU_Torque_MAP_Tbl = 0x96A, // 2410
            /// <summary>
            /// These two are declared before ECU_CERT_1 but have larger values (0x98F, 0x990), so
            /// they are the highest codes in the enum.
            /// </summary>
            AutoGearBox_Virtual_Clutch_Tbl = 0x98F, // 2447
            AutoGearBox_Virtual_HandBrake_Tbl = 0x990, // 2448
            ECU_CERT_1 = 0x97B, // 2427
            TEST_BLOCK = 0x97C, // 2428
            ECU_CERT_2 = 0x98D, // 2445
            ECU_CERT_3 = 0x98E, // 2446
            /// <summary>
            /// The Idle* codes that follow are scattered between 0xB5 and 0x147. Like the items
            /// above, they are listed outside numeric order.
            /// </summary>
            IdleControlSpeed = 0x145, // 325
            IdleEletro1LoadComp = 0x146, // 326
            IdleEletro2LoadComp = 0x147, // 327
            IdlePWMFrequency = 0xB5, // 181
            IdleACLoadRPMComp = 0xB6, // 182
            IdleIgnMin = 0x12D, // 301
            IdleIgnMax = 0x12E, // 302
            IdleReactionLevel = 0x12F, // 303
            IdleACLoadPERCComp = 0x131, // 305
            P2P_ETC_Opening = 0x5AF, // 1455
            P2P_ETC_TimeOUT = 0x5B0, // 1456
            IgnitionMaxTiming = 0x182, // 386
            IgnitionMinTiming = 0x183, // 387
            /// <summary>
            /// The trailing semicolon after the closing brace is an empty declaration that C#
            /// allows after a type body; it has no effect.
            /// </summary>
            GearChangeTPSRetard = 0x1AD, // 429
        };
        
        /// <summary>
        /// The values run consecutively from 0 to 2, so (int)member can index a three-element array
        /// directly. default(TaxaDefaultMapEnum) is Baixa, and a cast from any other integer gives
        /// an unnamed value.
        /// </summary>
        public enum TaxaDefaultMapEnum
        {
            Baixa = 0,
            Media = 1,
            Alta = 2,
        }
    }
}
