/*
 * Gives every kind of measurement that InSensor code can name a fixed int code, through the enum
 * MeasureTypeEnum nested in the partial class InSensor, so other parts of InSensor can use it
 * without qualification. The codes fall into separate bands: an unbroken run from 0 to 990, a run
 * from 5000 to 5184 with a few unnamed gaps, 7001 to 7018, two codes at 60000, four at 61000, and
 * a closing band from 65510 to 65535. From DigitalChannelIndex on, most members have no
 * initializer, so each one's value is the previous member's value plus one. Inserting, removing or
 * reordering any of those members changes the code of every later member up to the next explicit
 * value. The enum holds no state and has no methods; the only import is System.ComponentModel, for
 * the DefaultValue attribute.
 */
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
        /// <summary>
        /// DefaultValue attaches Nenhum to the enum type only as metadata, for code that reads the
        /// attribute by reflection. It does not change the language default.
        /// default(MeasureTypeEnum), a new array element and an unassigned field all still hold 0,
        /// which is TPSIndex, not Nenhum. Naming a member of the enum being declared is allowed
        /// here because enum members are constants.
        /// </summary>
        [DefaultValue(MeasureTypeEnum.Nenhum)]
        public enum MeasureTypeEnum : int
        {
            /// <summary>
            /// Nenhum is declared first but has the largest value, 65535, which is the top of the
            /// unsigned 16-bit range. Every other member is lower, so the whole set fits in 0 to
            /// 65535 and a cast to ushort keeps each code. A cast to short would turn Nenhum into
            /// -1. Enum.GetValues and Enum.GetNames sort by value rather than by declaration, so
            /// Nenhum is listed last there.
            /// </summary>
            Nenhum = 65535,
            /// <summary>
            /// TPSIndex needs its explicit 0. Without it, it would take Nenhum plus one, 65536,
            /// which is outside the 16-bit range that every other code fits in. Only TPSIndex would
            /// change, because every member after it up to DigitalChannelIndex carries its own
            /// value. Because 0 is the language default, an uninitialized MeasureTypeEnum reads as
            /// TPSIndex.
            /// </summary>
            TPSIndex = 0,
            /// <summary>
            /// From MAPIndex through DigitalChannelIndex every member states its value, and the
            /// values run from 1 to 116 with no gaps or repeats. Moving a line within this stretch
            /// changes no code. A new member added here without its own value would take the
            /// previous value plus one and so repeat an existing code.
            /// </summary>
            MAPIndex = 1,
            AirTempIndex = 2,
            EngineTempIndex = 3,
            OilPressureIndex = 4,
            FuelPressureIndex = 5,
            WaterPressureIndex = 6,
            TwoStepIndex = 7,
            VBatIndex = 8,
            Lambda1Index = 9,
            Lambda2Index = 10,
            Borb1AIndex = 11,
            Borb1BIndex = 12,
            Borb2AIndex = 13,
            Borb2BIndex = 14,
            Pedal1Index = 15,
            Pedal2Index = 16,
            WastedGatePressureIndex = 17,
            BurnOutIndex = 18,
            WheelSpeed1Index = 19,
            WheelSpeed2Index = 20,
            Boost1RPMIndex = 21,
            Boost2RPMIndex = 22,
            ClutchIndex = 23,
            RPMIndex = 24,
            InjBankAIndex = 25,
            InjBankBIndex = 26,
            /// <summary>
            /// Bank A cylinder members take 26 plus the cylinder number, so InjBankACil1Index is 27
            /// and InjBankACil12Index is 26 + 12 = 38. Code that derives a cylinder's member from
            /// its number can rely on this only while the twelve lines stay in order.
            /// </summary>
            InjBankACil1Index = 27,
            InjBankACil2Index = 28,
            InjBankACil3Index = 29,
            InjBankACil4Index = 30,
            InjBankACil5Index = 31,
            InjBankACil6Index = 32,
            InjBankACil7Index = 33,
            InjBankACil8Index = 34,
            InjBankACil9Index = 35,
            InjBankACil10Index = 36,
            InjBankACil11Index = 37,
            InjBankACil12Index = 38,
            /// <summary>
            /// Bank B cylinder members take 38 plus the cylinder number. For example,
            /// InjBankBCil5Index is 38 + 5 = 43 and InjBankBCil12Index is 50. Bank B for a given
            /// cylinder is always twelve above bank A for that cylinder.
            /// </summary>
            InjBankBCil1Index = 39,
            InjBankBCil2Index = 40,
            InjBankBCil3Index = 41,
            InjBankBCil4Index = 42,
            InjBankBCil5Index = 43,
            InjBankBCil6Index = 44,
            InjBankBCil7Index = 45,
            InjBankBCil8Index = 46,
            InjBankBCil9Index = 47,
            InjBankBCil10Index = 48,
            InjBankBCil11Index = 49,
            InjBankBCil12Index = 50,
            InjAdvanceIndex = 51,
            DeadTimeBankAIndex = 52,
            DeadTimeBankBIndex = 53,
            IgnDwellIndex = 54,
            IgnAdvanceIndex = 55,
            /// <summary>
            /// Per-cylinder ignition members take 55 plus the cylinder number, so
            /// IgnCil1AdvanceIndex is 56 and IgnCil12AdvanceIndex is 55 + 12 = 67, directly after
            /// the shared IgnAdvanceIndex at 55.
            /// </summary>
            IgnCil1AdvanceIndex = 56,
            IgnCil2AdvanceIndex = 57,
            IgnCil3AdvanceIndex = 58,
            IgnCil4AdvanceIndex = 59,
            IgnCil5AdvanceIndex = 60,
            IgnCil6AdvanceIndex = 61,
            IgnCil7AdvanceIndex = 62,
            IgnCil8AdvanceIndex = 63,
            IgnCil9AdvanceIndex = 64,
            IgnCil10AdvanceIndex = 65,
            IgnCil11AdvanceIndex = 66,
            IgnCil12AdvanceIndex = 67,
            /// <summary>
            /// The four rotors come as leading/trailing pairs. Rotor n leading is 66 + 2n and its
            /// trailing member is one above. For example, rotor 3 gives 66 + 6 = 72 for
            /// IgnRotor3LeadingIndex and 73 for IgnRoto3TrailingIndex. The trailing names are
            /// spelled IgnRoto and must be used as they stand.
            /// </summary>
            IgnRotor1LeadingIndex = 68,
            IgnRoto1TrailingIndex = 69,
            IgnRotor2LeadingIndex = 70,
            IgnRoto2TrailingIndex = 71,
            IgnRotor3LeadingIndex = 72,
            IgnRoto3TrailingIndex = 73,
            IgnRotor4LeadingIndex = 74,
            IgnRoto4TrailingIndex = 75,
            ETPS1MotorIndex = 76,
            ETPS2MotorIndex = 77,
            StepMotorIndex = 78,
            IdlePWMIndex = 79,
            GasPumpIndex = 80,
            ComVarIndex = 81,
            BoostIndex = 82,
            Eletro1Index = 83,
            Eletro2Index = 84,
            DryNitro1Index = 85,
            DryNitro2Index = 86,
            WetNitro1Index = 87,
            WetNitro2Index = 88,
            VPGNDIndex = 89,
            HbridgeFB1Index = 90,
            HbridgeFB2Index = 91,
            StatusEventIndex = 92,
            InputPinState1Index = 93,
            OutputPinState1Index = 94,
            OutputPinState2Index = 95,
            CPUTempIndex = 96,
            ACInputIndex = 97,
            InjBankADutyIndex = 98,
            InjBankBDutyIndex = 99,
            IdleActuatorPosIndex = 100,
            Borb1APWMIndex = 101,
            Borb1BPWMIndex = 102,
            Borb2APWMIndex = 103,
            Borb2BPWMIndex = 104,
            /// <summary>
            /// CustomData1 to CustomData11 take 104 plus their number, so CustomData11Index is 115.
            /// The series resumes much later at CustomData12Index = 270. A loop over the custom
            /// data members therefore cannot simply add one from CustomData11Index to
            /// CustomData12Index.
            /// </summary>
            CustomData1Index = 105,
            CustomData2Index = 106,
            CustomData3Index = 107,
            CustomData4Index = 108,
            CustomData5Index = 109,
            CustomData6Index = 110,
            CustomData7Index = 111,
            CustomData8Index = 112,
            CustomData9Index = 113,
            CustomData10Index = 114,
            CustomData11Index = 115,
            /// <summary>
            /// This is the last explicit initializer of the first run. Every member from
            /// IgnCutIndex down to HandbrakePositionIndex gets its value by counting up from 116.
            /// Any edit to the order of those lines renumbers everything after the edit.
            /// </summary>
            DigitalChannelIndex = 116,    // Digital
            /// <summary>
            /// With no initializer, IgnCutIndex takes 116 + 1 = 117 and BoostInputIndex takes 118.
            /// The same counting gives DriveShaftRPMIndex 123 and ActualGearIndex 125.
            /// </summary>
            IgnCutIndex,
            BoostInputIndex,
            WheelSpeed_FLIndex,
            WheelSpeed_FRIndex,
            WheelSpeed_RLIndex,
            WheelSpeed_RRIndex,
            DriveShaftRPMIndex,
            InputShaftRPMIndex,
            ActualGearIndex,
            ThreeStepIndex,
            IGNCutRPM,
            WheelSpeed_FrontIndex,
            WheelSpeed_RearIndex,
            Launch_Time,
            Launch_RevRetard,
            Launch_SpdRetard,
            Launch_TimedRetard,
            Launch_TimedEnrich,
            Gear_Retard,
            Gear_Enrich,
            /// <summary>
            /// The trailing numbers are plain text and nothing checks them. Here the counted value
            /// agrees: Gear_ChangeRet is 116 + 21 = 137. After an insertion or removal above, the
            /// comments must be renumbered by hand to stay true.
            /// </summary>
            Gear_ChangeRet,            // 137
            ActualGearAnalogIndex,     // 138
            LaunchModeIndex,           // 139
            EngineModeIndex,           // 140
            Generic1Index,
            Generic2Index,
            Generic3Index,
            Generic4Index,
            Generic5Index,
            Generic6Index,
            Generic7Index,
            Generic8Index,
            Generic9Index,
            Generic10Index,            // 150
            LambdaTargetIndex,         // 151
            LambdaCorrectionIndex,     //152
            /// <summary>
            /// DigitalChannel2Index is 153. The DigitalChannel members are spread out rather than
            /// grouped: DigitalChannelIndex is 116, then 153, 174, 482, 513, 557, 597, 631, 679 and
            /// 776 for DigitalChannel2 through DigitalChannel10.
            /// </summary>
            DigitalChannel2Index,      //153
            NitroPressureIndex,
            ProNitroButtonIndex,
            ClutchPositionIndex,       // 156
            ActualGearPulseIndex,      // 157
            ClutchPressureIndex,       //158
            ProNitro_TimeIndex,        //159
            ProNitro_EnrichIndex,       // 160
            ProNitro_RetardIndex,       //161
            ProNitro_StateIndex,        //162
            ProNitro_Press_EnrichIndex, //163
            Gear_ChangeEnrichIndex,     //164
            Nitro_ButtonIndex,          //165
            Nitro_EnrichRPMIndex,       //166
            Nitro_EnrichPWMIndex,       //167
            Nitro_RetardRPMIndex,       //168
            Nitro_RetardPWMIndex,       //169
            CamSyncAngleIndex,          //170
            RPM2Index,                  //171
            BoostCtrler_Target_PressureIndex, //172
            BoostCtrler_PressureIndex,  // 173
            DigitalChannel3Index,       // 174
            IgnChannelSplitIndex,       // 175
            YawRateIndex,               // 176
            RideHeightIndex,        // 177
            Wheelie_RetardIndex,    // 178
            DavisProfiler_RetSgnlIndex, // 179
            DavisProfiler_CutSgnlIndex, // 180
            DavisProfiler_RetardIndex,  // 181
            Burnout_SwitchIndex,        // 182
            Datalogger_SwitchIndex,     // 183
            LaunchModeValidatedIndex,   // 184
            Disabled_O2Index,           // 185
            /// <summary>
            /// Cylinder O2 members take 185 plus the cylinder number for cylinders 1 to 16. For
            /// example, Cylinder_16_O2Index is 185 + 16 = 201, followed by the left bank, right
            /// bank and exhaust members at 202 to 204.
            /// </summary>
            Cylinder_1_O2Index,     // 186
            Cylinder_2_O2Index,     // 187
            Cylinder_3_O2Index,     // 188
            Cylinder_4_O2Index,     // 189
            Cylinder_5_O2Index,     // 190
            Cylinder_6_O2Index,     // 191
            Cylinder_7_O2Index,     // 192
            Cylinder_8_O2Index,     // 193
            Cylinder_9_O2Index,     // 194
            Cylinder_10_O2Index,        // 195
            Cylinder_11_O2Index,        //196
            Cylinder_12_O2Index,        //197
            Cylinder_13_O2Index,        //198
            Cylinder_14_O2Index,        //199
            Cylinder_15_O2Index,        //200
            Cylinder_16_O2Index,        //201
            Left_Bank_O2Index,          //202
            Right_Bank_O2Index,         //203
            Exhaust_O2Index,            //204
            /// <summary>
            /// Disabled_EGTIndex at 205 opens the EGT series in the same layout as the O2 series.
            /// Cylinder n is 205 + n, so Cylinder_16_EGTIndex is 221, and the bank and exhaust
            /// members follow at 222 to 224. Each EGT member is exactly 20 above the O2 member of
            /// the same name.
            /// </summary>
            Disabled_EGTIndex,          //205
            Cylinder_1_EGTIndex,    //206
            Cylinder_2_EGTIndex,    //207
            Cylinder_3_EGTIndex,    //208
            Cylinder_4_EGTIndex,    //209
            Cylinder_5_EGTIndex,    //210
            Cylinder_6_EGTIndex,    //211
            Cylinder_7_EGTIndex,    //212
            Cylinder_8_EGTIndex,    //213
            Cylinder_9_EGTIndex,    //214
            Cylinder_10_EGTIndex,       //215
            Cylinder_11_EGTIndex,       //216
            Cylinder_12_EGTIndex,       //217
            Cylinder_13_EGTIndex,       //218
            Cylinder_14_EGTIndex,       //219
            Cylinder_15_EGTIndex,       //220
            Cylinder_16_EGTIndex,       //221
            Left_Bank_EGTIndex,         //222
            Right_Bank_EGTIndex,        //223
            Exhaust_EGTIndex,           //224
            LambdaNarrowIndex,          //225
            DisplayRPMIndex,            //226
            GearChangeOut_Upshift_BtnIndex, //227
            GearChangeOut_Reset_BtnIndex,   //228
            GearChangeOut_Upshift_RetIndex, //229
            DeltaTPS_Index,             //230
            LambdaMF_Index,             //231
            ACOut_Enrich_Index,         //232
            RPM_ControlIndex,           //233
            HbridgeFB3Index,            //234
            HbridgeFB4Index,            //235
            BoardTemp1Index,        //236
            BoardTemp2Index,        //237
            /// <summary>
            /// The motion members come in triples ordered Z, Y, X. Z always takes the lowest code
            /// of each triple, for example ACCZIndex 238, ACCYIndex 239 and ACCXIndex 240. Code
            /// that indexes by axis must follow this order, not X, Y, Z.
            /// </summary>
            ACCZIndex,              //238
            ACCYIndex,              //239
            ACCXIndex,              //240
            GyroZIndex,             //241
            GyroYIndex,             //242
            GyroXIndex,             //243
            GravityVectorZIndex,    //244
            GravityVectorYIndex,    //245
            GravityVectorXIndex,    //246
            LinearAccelerationZIndex,   //247
            LinearAccelerationYIndex,   //248
            LinearAccelerationXIndex,   //249
            /// <summary>
            /// The quaternion members run Z, Y, X, W at 250 to 253. W takes the highest code, not
            /// the lowest.
            /// </summary>
            QuaternionZIndex,           //250
            QuaternionYIndex,           // 251
            QuaternionXIndex,           // 252
            QuaternionWIndex,           // 253
            PitchIndex,                 // 254
            RollIndex,                  // 255
            HeadingIndex,               // 256
            GyroDataZIndex,             //257
            GyroDataYIndex,             //258
            GyroDataXIndex,             //259
            MagDataZIndex,              //260
            MagDataYIndex,              //261
            MagDataXIndex,              // 262
            AccelDataZIndex,            // 263
            AccelDataYIndex,            // 264
            AccelDataXIndex,            // 265
            GearControlVoltageIndex,    // 266
            StrainGaugePIndex,          // 267
            StrainGaugeNIndex,          // 268
            Analog2V5Index,             // 269
            /// <summary>
            /// CustomData12 to CustomData20 take 258 plus their number, so CustomData12Index is 270
            /// and CustomData20Index is 278.
            /// </summary>
            CustomData12Index,             // 270
            CustomData13Index,             // 271
            CustomData14Index,             // 272
            CustomData15Index,             // 273
            CustomData16Index,             // 274
            CustomData17Index,             // 275
            CustomData18Index,             // 276
            CustomData19Index,             // 277
            CustomData20Index,             // 278
            WstgtCtrl_BoostP_InputIndex,   // 279
            WstgtCtrl_Pressure_InputIndex, // 280
            WstgtCtrl_TargetIndex,         // 281
            GearController_CutIndex,       // 282
            GearController_RetardIndex,    // 283
            GearController_SensorVoltageIndex, // 284,
            GearController_GearIndex,      // 285
            CAN_TwoStep_SignalIndex,       // 286
            WstgtCtrl_IncPWMIndex,         // 287
            WstgtCtrl_DecPWMIndex,         // 288
            WstgtCtrl_3WayPWMIndex,        // 289
            InjProNitroDutyIndex,          // 290
            TwoStep_ClutchBtnIndex,        // 291
            TransbreakPulse_BtnIndex,      // 292
            TransbreakPulse_PWMIndex,      // 293
            DayNight_SwitchIndex,          // 294
            /// <summary>
            /// Bank A fuel flow members take 294 plus the cylinder number, so
            /// FuelFlowCil12BankAIndex is 294 + 12 = 306.
            /// </summary>
            FuelFlowCil1BankAIndex,        // 295
            FuelFlowCil2BankAIndex,        // 296
            FuelFlowCil3BankAIndex,        // 297
            FuelFlowCil4BankAIndex,        // 298
            FuelFlowCil5BankAIndex,        // 299
            FuelFlowCil6BankAIndex,        // 300
            FuelFlowCil7BankAIndex,        // 301
            FuelFlowCil8BankAIndex,        // 302
            FuelFlowCil9BankAIndex,        // 303
            FuelFlowCil10BankAIndex,       // 304
            FuelFlowCil11BankAIndex,       // 305
            FuelFlowCil12BankAIndex,       // 306
            /// <summary>
            /// Bank B fuel flow members take 306 plus the cylinder number, so
            /// FuelFlowCil1BankBIndex is 307 and FuelFlowCil12BankBIndex is 318. Each is twelve
            /// above its bank A counterpart.
            /// </summary>
            FuelFlowCil1BankBIndex,        // 307
            FuelFlowCil2BankBIndex,        // 308
            FuelFlowCil3BankBIndex,        // 309
            FuelFlowCil4BankBIndex,        // 310
            FuelFlowCil5BankBIndex,        // 311
            FuelFlowCil6BankBIndex,        // 312
            FuelFlowCil7BankBIndex,        // 313
            FuelFlowCil8BankBIndex,        // 314
            FuelFlowCil9BankBIndex,        // 315
            FuelFlowCil10BankBIndex,       // 316
            FuelFlowCil11BankBIndex,       // 317
            FuelFlowCil12BankBIndex,       // 318
            /// <summary>
            /// The per-cylinder duty members repeat the fuel flow layout 24 codes higher. Bank A
            /// cylinder n is 318 + n and bank B cylinder n is 330 + n, so DutyInjCil12BankBIndex is
            /// 342.
            /// </summary>
            DutyInjCil1BankAIndex,         // 319
            DutyInjCil2BankAIndex,         // 320
            DutyInjCil3BankAIndex,         // 321
            DutyInjCil4BankAIndex,         // 322
            DutyInjCil5BankAIndex,         // 323
            DutyInjCil6BankAIndex,         // 324
            DutyInjCil7BankAIndex,         // 325
            DutyInjCil8BankAIndex,         // 326
            DutyInjCil9BankAIndex,         // 327
            DutyInjCil10BankAIndex,        // 328
            DutyInjCil11BankAIndex,        // 329
            DutyInjCil12BankAIndex,        // 330
            DutyInjCil1BankBIndex,         // 331
            DutyInjCil2BankBIndex,         // 332
            DutyInjCil3BankBIndex,         // 333
            DutyInjCil4BankBIndex,         // 334
            DutyInjCil5BankBIndex,         // 335
            DutyInjCil6BankBIndex,         // 336
            DutyInjCil7BankBIndex,         // 337
            DutyInjCil8BankBIndex,         // 338
            DutyInjCil9BankBIndex,         // 339
            DutyInjCil10BankBIndex,        // 340
            DutyInjCil11BankBIndex,        // 341
            DutyInjCil12BankBIndex,        // 342
            AccelGIndex,                   // 343
            LateralGIndex,                 // 344
            PitchAngleIndex,               // 345
            PitchRateAngleIndex,           // 346
            YawAngleIndex,                 // 347
            RollAngleIndex,                // 348
            SpeedAccelCalcIndex,           // 349
            DistanceAccelCalcIndex,        // 350
            FuelFlowBankAIndex,             // 351
            FuelFlowBankBIndex,            // 352
            FuelFlowProNitroIndex,          // 353
            DutyNitroEnrichByPWM_AIndex,    // 354
            DutyNitroEnrichByPWM_BIndex,    // 355
            FlowNitroEnrichByPWM_AIndex ,   // 356
            FlowNitroEnrichByPWM_BIndex ,  // 357
            Shifter5VSensorIndex ,          // 358
            RollRateIndex,                 // 359
            DashBtn_SwitchIndex,           // 360
            StarterBtn_SwitchIndex,        // 361
            TwoStepMasterSignalIndex,      // 362
            ThreeStepMasterSignalIndex,    // 363
            BurnoutMasterSignalIndex,      // 364
            WheelSpeed_TractionHiResIndex, // 365
            WheelSpeed_DragHiResIndex,     // 366
            WheelSpeed_FLHiResIndex,       // 367
            WheelSpeed_FRHiResIndex,       // 368
            WheelSpeed_RLHiResIndex,       // 369
            WheelSpeed_RRHiResIndex,       // 370
            WheelSpeed_FrontHiResIndex,    // 371
            WheelSpeed_RearHiResIndex,     // 372
            /// <summary>
            /// ExtIgn_Discharge_1 to _12 take 372 plus their number, ending at 384. Discharges 13
            /// to 16 sit much later, at 636 to 639, so the sixteen discharge codes are not one
            /// contiguous range.
            /// </summary>
            ExtIgn_Discharge_1Index,       // 373
            ExtIgn_Discharge_2Index,       // 374
            ExtIgn_Discharge_3Index,       // 375
            ExtIgn_Discharge_4Index,       // 376
            ExtIgn_Discharge_5Index,       // 377
            ExtIgn_Discharge_6Index,       // 378
            ExtIgn_Discharge_7Index,       // 379
            ExtIgn_Discharge_8Index,       // 380
            ExtIgn_Discharge_9Index,       // 381
            ExtIgn_Discharge_10Index,      // 382
            ExtIgn_Discharge_11Index,      // 383
            ExtIgn_Discharge_12Index,      // 384
            ExtIgn_PowerSupplyIndex,       // 385
            ExtIgn_PowerSupplyDropIndex,   // 386
            ExtIgn_PowerLevelIndex,        // 387
            ExtIgn_TemperatureIndex,       // 388
            ExtIgn_CapCharge_1Index,       // 389
            ExtIgn_CapCharge_2Index,       // 390
            ExtIgn_CapTime_1Index,         // 391
            ExtIgn_CapTime_2Index,         // 392
            ExtIgn_ErrorCodeIndex,         // 393
            ExtIgn_NoLoadOutsIndex,        // 394
            ExtIgn_PartialDischOutsIndex,  // 395
            ExtIgn_DamagedOutsIndex,       // 396
            ExtIgn_DisabledOutsIndex,      // 397
            ExtIgn_OperationStautsIndex,   // 398
            ExtIgn_EnergyConfigIndex,      // 399
            AccelDataZRAW_Index,             // 400
            AccelDataYRAW_Index,             // 401
            AccelDataXRAW_Index,             // 402
            CamSyncSensorRPMIndex,         // 403
            DiffCtrl_EngPosition_1Index,   // 404
            DiffCtrl_EngPosition_2Index,   // 405
            DiffCtrl_EngPosition_3Index,   // 406
            DiffCtrl_EngPosition_4Index,   // 407
            DiffCtrl_EngPosition_5Index,   // 408
            DiffCtrl_SelPosition_1Index,   // 409
            DiffCtrl_SelPosition_2Index,   // 410
            DiffCtrl_SelPosition_ActualIndex, // 411
            DiffCtrl_EngPosition_ActualIndex,  // 412
            DiffCtrl_EngTransit_ActualIndex, // 413
            BrakePressureIndex, // 414
            LineLock_OutputPWMIndex, // 415
            NitroPressure_2_Index, // 416
            ShockSensor_FL_Index, // 417
            ShockSensor_FR_Index, // 418
            ShockSensor_RL_Index, // 419
            ShockSensor_RR_Index, // 420
            Fuel_Temperature_Index, // 421
            Fuel_EthanolPerc_Index, // 422
            PanVaccun_Index, // 423
            BackPressure_Index, // 424
            OilTemperature_Index, // 425
            IntercoolerTemperature_Index, // 426
            TransmissionTemperature_Index, // 427
            TransmissionPressure_Index, // 428
            TorqueConvertPressure_Index, // 429
            TractionSlip_Index, // 430
            TractionSlipRate_Index, // 431
            FlexFuelSensor_Index, // 432
            Sensor5VIndex, // 433
            PedalPosIndex, // 434
            ShockSensorRate_FL_Index, // 435
            ShockSensorRate_FR_Index, // 436
            ShockSensorRate_RL_Index, // 437
            ShockSensorRate_RR_Index, // 438
            AdjustChangerBtn_Index, // 439
            Adjust_1_Btn_Index, // 440
            Adjust_2_Btn_Index, // 441
            Adjust_3_Btn_Index, // 442
            Adjust_4_Btn_Index, // 443
            Adjust_5_Btn_Index, // 444
            InternalTemp_1_Index, // 445
            InternalTemp_2_Index, // 446
            InstantGearIndex, // 447
            PitLimit_SwitchIndex, // 448
            Eletro1_PWMIndex, // 449
            Eletro1_InjEnrichIndex, // 450
            TractionCtrl_Act_BtnSw_Index, // 451
            TractionCtrl_Sel_AnalogSw_Index, // 452
            /// <summary>
            /// The six table selection members have no trailing numbers. Counting from
            /// TractionCtrl_Sel_AnalogSw_Index at 452 gives 453 to 458, which the next comment,
            /// 459, confirms.
            /// </summary>
            TractionCtrl_Sel_Table1_Index,
            TractionCtrl_Sel_Table2_Index,
            TractionCtrl_Sel_Table3_Index,
            TractionCtrl_Sel_Table4_Index,
            TractionCtrl_Sel_Table5_Index,
            TractionCtrl_Sel_Table6_Index,
            /// <summary>
            /// vago459 and vago460 hold 459 and 460. Removing them would lower
            /// TractionCtrl_Sel_TableUp_Index from 461 to 459 and move every later implicit member
            /// down by two, up to HandbrakePositionIndex.
            /// </summary>
            vago459 , // 459
            vago460 , // 460
            TractionCtrl_Sel_TableUp_Index, // 461
            TractionCtrl_Sel_TableDown_Index, // 462
            TractionCtrl_Retard_Index, // 463
            TractionCtrl_SlipError_Index, // 464
            TractionCtrl_ETC_Index,    // 465
            TractionCtrl_ReferenceSpd_Index, // 466
            TractionCtrl_Actual_Table,    // 467
            TireTemperature_FL_Index,    // 468
            TireTemperature_FR_Index,    // 469
            TireTemperature_RL_Index,    // 470
            TireTemperature_RR_Index,    // 471
            TrackTemperature_Index ,    // 472
            TractionCtrl_SlipTarget_Index ,    // 473
            GenInput_1_Index,    // 474
            GenInput_2_Index,    // 475
            GenInput_3_Index,    // 476
            GenInput_4_Index,    // 477
            GenInput_5_Index,    // 478
            GenInput_6_Index,    // 479
            GenInput_7_Index,    // 480
            GenInput_8_Index,    // 481
            DigitalChannel4Index,    // 482
            /// <summary>
            /// These four members carry no numbers. Counting from DigitalChannel4Index at 482 gives
            /// 483 to 486, so ExtPnH_PeakTime_1AIndex lands on 487 as its comment states.
            /// </summary>
            LeftTurn_SignalIndex,
            RightTurn_SignalIndex,
            LowBeam_SignalIndex,
            HighBeam_SignalIndex,
            /// <summary>
            /// Peak time members take 486 plus the channel number for the A set and 498 plus it for
            /// the B set. ExtPnH_PeakTime_12BIndex is therefore 498 + 12 = 510, and the two M
            /// voltage members follow at 511 and 512.
            /// </summary>
            ExtPnH_PeakTime_1AIndex, // 487
            ExtPnH_PeakTime_2AIndex, // 488
            ExtPnH_PeakTime_3AIndex, // 489
            ExtPnH_PeakTime_4AIndex, // 490
            ExtPnH_PeakTime_5AIndex, // 491
            ExtPnH_PeakTime_6AIndex, // 492
            ExtPnH_PeakTime_7AIndex, // 493
            ExtPnH_PeakTime_8AIndex, // 494
            ExtPnH_PeakTime_9AIndex, // 495
            ExtPnH_PeakTime_10AIndex, // 496
            ExtPnH_PeakTime_11AIndex, // 497
            ExtPnH_PeakTime_12AIndex, // 498
            ExtPnH_PeakTime_1BIndex, // 499
            ExtPnH_PeakTime_2BIndex, // 500
            ExtPnH_PeakTime_3BIndex, // 501
            ExtPnH_PeakTime_4BIndex, // 502
            ExtPnH_PeakTime_5BIndex, // 503
            ExtPnH_PeakTime_6BIndex, // 504
            ExtPnH_PeakTime_7BIndex, // 505
            ExtPnH_PeakTime_8BIndex, // 506
            ExtPnH_PeakTime_9BIndex, // 507
            ExtPnH_PeakTime_10BIndex, // 508
            ExtPnH_PeakTime_11BIndex, // 509
            ExtPnH_PeakTime_12BIndex, // 510
            ExtPnH_V_Vbat_M1Index, // 511
            ExtPnH_V_Vbat_M2Index, // 512
            /// <summary>
            /// DigitalChannel5Index is 513. The ExtIgn members that follow, 514 to 518, continue
            /// the earlier ExtIgn group at 385 to 399 under names of the same style, but at a
            /// separate range.
            /// </summary>
            DigitalChannel5Index,  // 513
            ExtIgn_Switch_VoltIndex, // 514
            ExtIgn_CPU_SupplyIndex, // 515
            ExtIgn_CPU_TempIndex, // 516
            ExtIgn_OperTimeIndex, // 517
            ExtIgn_FlagsIndex, // 518
            Retard_Randomizer_Index, // 519
            Flow_PumpA_Index, // 520
            Flow_PumpB_Index, // 521
            Flow_ReturnA_Index, // 522
            Flow_ReturnB_Index, // 523
            Flow_Util_Total_Index, // 524
            Flow_Util_A_Index, // 525
            Flow_Util_B_Index, // 526
            Flow_Perc_A_Index, // 527
            Flow_Perc_B_Index, // 528
            FlexFuel_Inj_Main_Index, // 529
            FlexFuel_Ign_Main_Index, // 530
            FlexFuel_Inj_Lambda_Index, // 531
            MechFuel_SwitchIndex, // 532
            MechFuel_RetardIndex, // 533
            Blip_SwichIndex, // 534
            GearDetect_R_ButtonIndex, // 535
            GearDetect_D_ButtonIndex, // 536
            Nitro2_ButtonIndex, // 537,        
            Nitro2_EnrichRPMIndex, // 538,      
            Nitro2_EnrichPWMIndex, // 539,      
            Nitro2_RetardRPMIndex, // 540,      
            Nitro2_RetardPWMIndex, // 541,
            VVTI_Intake_1_SensorIndex, // 542,        
            VVTI_Exaust_1_SensorIndex, // 543,   
            VVTI_Intake_2_SensorIndex, // 544,        
            VVTI_Exaust_2_SensorIndex, // 545, 
            VVTI_Intake_TargetIndex, // 546,        
            VVTI_Exaust_TargetIndex, // 547, 
            VVTI_Intake_1_PositionIndex, // 548,        
            VVTI_Exaust_1_PositionIndex, // 549,   
            VVTI_Intake_2_PositionIndex, // 550,        
            VVTI_Exaust_2_PositionIndex, // 551, 
            VVTI_Intake_1_PWMIndex, // 552,        
            VVTI_Exaust_1_PWMIndex, // 553,   
            VVTI_Intake_2_PWMIndex, // 554,        
            VVTI_Exaust_2_PWMIndex, // 555, 
            FlywheelRPMIndex,  // 556
            DigitalChannel6Index, // 557
            TurnTeethCountedIndex, // 558
            AdvancedDiagChannelIndex, // 559
            EV_Engine_1_RPMIndex, // 560
            EV_Engine_1_CurrentIndex, // 561
            EV_Engine_1_VoltageIndex, // 562
            EV_Engine_1_TorqueIndex, // 563
            EV_Engine_1_TemperatureIndex, // 564
            EV_Inverter_1_TemperatureIndex, // 565
            EV_Engine_2_RPMIndex, // 566
            EV_Engine_2_CurrentIndex, // 567
            EV_Engine_2_VoltageIndex, // 568
            EV_Engine_2_TorqueIndex, // 569
            EV_Engine_2_TemperatureIndex, // 570
            EV_Inverter_2_TemperatureIndex, // 571
            Batery_VoltageIndex, // 572
            Batery_CurrentIndex, // 573
            Batery_TemperatureIndex, // 574
            Batery_ChargeIndex, // 575
            DownShift_BtnIndex, // 576	
            Shifter_SelectionIndex, // 577
            Shifter_PosSensorAIndex, // 578
            Shifter_PosSensorBIndex, // 579	
            Shifter_PosSensorCIndex, // 580	
            Shifter_PosSensorDIndex, // 581	
            Brake_SwitchIndex, // 582	
            Shifter_PosSensorAnlIndex, // 583	
            AutoGearBox_PWM_1Index, // 584
            AutoGearBox_PWM_2Index, // 585
            AutoGearBox_PWM_3Index, // 586
            AutoGearBox_PWM_4Index, // 587
            AutoGearBox_PWM_5Index, // 588
            AutoGearBox_PWM_6Index, // 589
            AutoGearBox_PWM_7Index, // 590
            AutoGearBox_PWM_8Index, // 591
            AutoGearBox_PWM_LnPIndex, // 592
            AutoGearBox_PWM_AccIndex, // 593
            Lockup_PWMIndex, // 594
            GearDetect_P_ButtonIndex, // 595	
            GearDetect_N_ButtonIndex, // 596	
            DigitalChannel7Index, // 597
            Bracket_BumpUpBtn_Index, //598
            Bracket_BumpDnBtn_Index,  //599
            Bracket_SuperBumpBtn_Index,  //600
            Shifter_PosSensorPWMIndex,				// 601	
            MultiFuncButton_1_Index,					// 602	
            /// <summary>
            /// Status members take 602 plus the channel number for the A set and 614 plus it for
            /// the B set. ExtPnH_Status_12BIndex is 626, and the four PCT members follow at 627 to
            /// 630.
            /// </summary>
            ExtPnH_Status_1AIndex ,					// 603	
            ExtPnH_Status_2AIndex ,					// 604	
            ExtPnH_Status_3AIndex ,					// 605	
            ExtPnH_Status_4AIndex ,					// 606	
            ExtPnH_Status_5AIndex ,					// 607	
            ExtPnH_Status_6AIndex ,					// 608	
            ExtPnH_Status_7AIndex ,					// 609	
            ExtPnH_Status_8AIndex ,					// 610	
            ExtPnH_Status_9AIndex ,					// 611	
            ExtPnH_Status_10AIndex ,					// 612	
            ExtPnH_Status_11AIndex ,					// 613	
            ExtPnH_Status_12AIndex ,					// 614	
            ExtPnH_Status_1BIndex ,					// 615	
            ExtPnH_Status_2BIndex ,					// 616	
            ExtPnH_Status_3BIndex ,					// 617	
            ExtPnH_Status_4BIndex ,					// 618	
            ExtPnH_Status_5BIndex ,					// 619	
            ExtPnH_Status_6BIndex ,					// 620	
            ExtPnH_Status_7BIndex ,					// 621	
            ExtPnH_Status_8BIndex ,					// 622	
            ExtPnH_Status_9BIndex ,					// 623	
            ExtPnH_Status_10BIndex ,					// 624	
            ExtPnH_Status_11BIndex ,					// 625	
            ExtPnH_Status_12BIndex ,					// 626	
            ExtPnH_PCT_M1_1Index ,						// 627	
            ExtPnH_PCT_M1_2Index ,						// 628	
            ExtPnH_PCT_M2_1Index ,						// 629	
            ExtPnH_PCT_M2_2Index,                     	// 630	
            DigitalChannel8Index,                     	// 631
            Inj_Fast_DecayIndex,                     	// 632
            TwoStep_PID_P_ValIndex,                 	// 633
            TwoStep_PID_I_ValIndex,                 	// 634
            GearAnalogV_Index,                          // 635
            /// <summary>
            /// Discharges 13 to 16 take 623 plus their number, 636 to 639. A loop from
            /// ExtIgn_Discharge_1Index over sixteen consecutive codes would run into
            /// ExtIgn_PowerSupplyIndex and the members after it rather than reach these.
            /// </summary>
            ExtIgn_Discharge_13Index,       //636
            ExtIgn_Discharge_14Index,       //637
            ExtIgn_Discharge_15Index,       //638
            ExtIgn_Discharge_16Index,       //639
            /// <summary>
            /// The ExtIgnB members repeat the names of the ExtIgn group in the same order.
            /// ExtIgnB_PowerSupplyIndex is 640, which is 255 above ExtIgn_PowerSupplyIndex at 385,
            /// up to ExtIgnB_OperationStautsIndex at 653. From ExtIgnB_Switch_VoltIndex on, at 654,
            /// the offset to the ExtIgn twin becomes 140.
            /// </summary>
            ExtIgnB_PowerSupplyIndex,       //640
            ExtIgnB_PowerSupplyDropIndex,   //641
            ExtIgnB_PowerLevelIndex,        //642
            ExtIgnB_TemperatureIndex,       //643
            ExtIgnB_CapCharge_1Index,       //644
            ExtIgnB_CapCharge_2Index,       //645
            ExtIgnB_CapTime_1Index,         //646
            ExtIgnB_CapTime_2Index,         //647
            ExtIgnB_ErrorCodeIndex,         //648
            ExtIgnB_NoLoadOutsIndex,        //649
            ExtIgnB_PartialDischOutsIndex,  //650
            ExtIgnB_DamagedOutsIndex,       //651
            ExtIgnB_DisabledOutsIndex,      //652
            ExtIgnB_OperationStautsIndex,   //653
            ExtIgnB_Switch_VoltIndex,       // 654
            ExtIgnB_CPU_SupplyIndex,        // 655
            ExtIgnB_CPU_TempIndex,          // 656
            ExtIgnB_OperTimeIndex,          // 657
            ExtIgnB_FlagsIndex,             // 658
            InputExpander_BatIndex,             // 659
            InputExpander_Sensor5VIndex,        // 660
            InputExpander_TempIndex,            // 661
            InputExpander_StatusIndex,        // 662
            P2P_SwitchIndex,                    // 663
            WstgtCtrl2_BoostP_InputIndex,       // 664
            WstgtCtrl2_Pressure_InputIndex,      // 665
            WstgtCtrl2_TargetIndex ,       // 666
            WstgtCtrl2_IncPWMIndex ,       //667
            WstgtCtrl2_DecPWMIndex ,       // 668
            WstgtCtrl2_3WayPWMIndex, // 669
            ALS_Switch_Index, // 670
            ALS_Ign_RetardIndex, // 671
            ALS_Inj_EnrichmentIndex, // 672
            Interlock_Button_Index, // 673
            Upshift_Request_Index, // 674
            Upshift_Validated_Index, // 675
            Downshift_Request_Index, // 676
            Downshift_Validated_Index, // 677
            CompAir_Press_Index, // 678
            DigitalChannel9Index, // 679
            EGate_MapTarget_Index, 						// 680
            EGate1_Pos_Index, 							// 681
            EGate1_PosTarget_Index, 					// 682
            EGate1_Temp_Index, 							// 683
            EGate1_Flow_Index, 							// 684
            EGate1_SpeedRate_Index, 					// 685
            EGate2_Pos_Index, 							// 686
            EGate2_PosTarget_Index, 					// 687
            EGate2_Temp_Index, 							// 688
            EGate2_Flow_Index, 							// 689
            EGate2_SpeedRate_Index, 					// 690
            EGate_BoostP_InputIndex,					// 691
            Egate_MAP_PID_P_Val_Index, 					// 692
            Egate_MAP_PID_I_Val_Index, 					// 693
            Egate_MAP_PID_D_Val_Index, 					// 694
            RPMPeriod_Index, 							// 695
            GAPPeriod_Index, 							// 696
            Egate_MAP_PID_Sum_Val_Index, 				// 697	
            ExtIgn_Index,  // 698
            /// <summary>
            /// These ten unnumbered members take 699 and 700 for the two TPS references, then 700
            /// plus n for ExtIgn_Ign1 to _Ign8, which is 701 to 708. The next line's comment, 709,
            /// agrees.
            /// </summary>
            ExtTPSRefA_Index,
            ExtTPSRefB_Index,
            ExtIgn_Ign1_Index,
            ExtIgn_Ign2_Index,
            ExtIgn_Ign3_Index,
            ExtIgn_Ign4_Index,
            ExtIgn_Ign5_Index,
            ExtIgn_Ign6_Index,
            ExtIgn_Ign7_Index,
            ExtIgn_Ign8_Index,
            /// <summary>
            /// Time-to-peak members take 708 plus the channel number for the A set and 720 plus it
            /// for the B set. ExtPnH_TimeToPeak_12BIndex is 732, then the two status members take
            /// 733 and 734.
            /// </summary>
            ExtPnH_TimeToPeak_1AIndex				    ,	// 709	
            ExtPnH_TimeToPeak_2AIndex				    ,	// 710	
            ExtPnH_TimeToPeak_3AIndex				    ,	// 711	
            ExtPnH_TimeToPeak_4AIndex				    ,	// 712	
            ExtPnH_TimeToPeak_5AIndex				    ,	// 713	
            ExtPnH_TimeToPeak_6AIndex				    ,	// 714	
            ExtPnH_TimeToPeak_7AIndex				    ,	// 715	
            ExtPnH_TimeToPeak_8AIndex				    ,	// 716	
            ExtPnH_TimeToPeak_9AIndex				    ,	// 717	
            ExtPnH_TimeToPeak_10AIndex			    ,	// 718	
            ExtPnH_TimeToPeak_11AIndex			    ,	// 719	
            ExtPnH_TimeToPeak_12AIndex			    ,	// 720	
            ExtPnH_TimeToPeak_1BIndex				    ,	// 721	
            ExtPnH_TimeToPeak_2BIndex				    ,	// 722	
            ExtPnH_TimeToPeak_3BIndex				    ,	// 723	
            ExtPnH_TimeToPeak_4BIndex				    ,	// 724	
            ExtPnH_TimeToPeak_5BIndex				    ,	// 725	
            ExtPnH_TimeToPeak_6BIndex				    ,	// 726	
            ExtPnH_TimeToPeak_7BIndex				    ,	// 727	
            ExtPnH_TimeToPeak_8BIndex				    ,	// 728	
            ExtPnH_TimeToPeak_9BIndex				    ,	// 729	
            ExtPnH_TimeToPeak_10BIndex			    ,	// 730	
            ExtPnH_TimeToPeak_11BIndex			    ,	// 731	
            ExtPnH_TimeToPeak_12BIndex			    ,	// 732	
            ExtPnH_Status_M1_Index				    ,	// 733	
            ExtPnH_Status_M2_Index				    ,    // 734
            /// <summary>
            /// Driver status members take 734 plus the driver number for M1 and 742 plus it for M2.
            /// Only every second line carries a number, for example drv2M1 at 736 and drv8M2 at
            /// 750.
            /// </summary>
            ExtPnH_StatusIndex_drv1M1,
            ExtPnH_StatusIndex_drv2M1, //736
            ExtPnH_StatusIndex_drv3M1,
            ExtPnH_StatusIndex_drv4M1, //738
            ExtPnH_StatusIndex_drv5M1,
            ExtPnH_StatusIndex_drv6M1, //740
            ExtPnH_StatusIndex_drv7M1,
            ExtPnH_StatusIndex_drv8M1, //742
            ExtPnH_StatusIndex_drv1M2,
            ExtPnH_StatusIndex_drv2M2, //744
            ExtPnH_StatusIndex_drv3M2,
            ExtPnH_StatusIndex_drv4M2, //746
            ExtPnH_StatusIndex_drv5M2,
            ExtPnH_StatusIndex_drv6M2, //748
            ExtPnH_StatusIndex_drv7M2,
            ExtPnH_StatusIndex_drv8M2, //750
            ExtPnH_M1_AlertIndex, //751
            ExtPnH_M2_AlertIndex,                  //752	
            ExtPnH_M1_PreCrankResult_Index,        //753
            ExtPnH_M2_PreCrankResult_Index,        // 754		
            EGate1_DutyCycle_Index               , // 755	
            EGate2_DutyCycle_Index               , // 756	
            EngineLoad_Index                     , // 757
            eGate_InitialPos_Index               , // 758
            eGate1_InitialPosDiff_Index          , // 759
            eGate2_InitialPosDiff_Index          ,   // 760
            FuelCalc_FuelLevel_Index             ,   // 761
            FuelCalc_FuelLevel_Instant_Index     , // 762
            RPM_CAN_Index                        , // 763
            FuelCalc_Consu_Total_Index           ,   // 764
            FuelCalc_Consu_Avg_Index             ,   // 765
            FuelCalc_Consu_Instant_Index         , // 766
            EnginePower_Index                    ,   // 767
            EngineTorque_Index                   ,   // 768
            FuelCalc_ResetBtn_Index              ,   // 769
            FuelCalc_Dist_Total_Index            ,   // 770
            FuelCalc_Autonomy_Index              ,   // 771
            Bracket_PreStagingBtn_Index          ,   // 772	
            TStop_BumpDownBtn_Index              ,   // 773	
            TStop_BumpUpBtn_Index                ,   // 774	
            TStop_SuperBumpBtn_Index             ,   // 775
            DigitalChannel10Index                ,   // 776
            Lockup_OnBtn_Index                   ,   // 777
            Lockup_OffBtn_Index                  ,   // 778	
            RPM_Delta_Index                      ,   // 779	
            Jsk_RevLever_Index                   ,   // 780	
            /// <summary>
            /// From StarterBtn_On_Index at 781, the EV and starter members up to
            /// EV_Regen_BrakePressIndex carry no numbers and count up one by one. For example,
            /// WheelAngleIndex is 783, EV_TorqueTargetIndex is 789 and EV_Regen_PedalPosIndex is
            /// 800.
            /// </summary>
            StarterBtn_On_Index                  ,
            StarterBtn_Off_Index,
            WheelAngleIndex,
            HydroVacuumIndex,
            EV_ETPSInputIndex,
            EV_RegenInputIndex,
            EV_StopGo_BtnIndex,
            EV_Enable_BtnIndex,
            EV_TorqueTargetIndex,
            EV_RegenTargetIndex,
            EV_Torque_PedalPosIndex,
            EV_Torque_RPMIndex,
            EV_Torque_SpeedIndex,
            EV_Torque_OpenBatteryVoltageIndex,
            EV_Torque_BatterySOCIndex,
            EV_Torque_OpenCellVoltageIndex,
            EV_Torque_TempBatteryIndex,
            EV_Torque_TempInvIndex,
            EV_Torque_TempMotorIndex,
            EV_Regen_PedalPosIndex,
            EV_Regen_RPMIndex,
            EV_Regen_SpeedIndex,
            EV_Regen_OpenBatteryVoltageIndex,
            EV_Regen_BatterySOCIndex,
            EV_Regen_OpenCellVoltageIndex,
            EV_Regen_TempBatteryIndex,
            EV_Regen_TempInvIndex,
            EV_Regen_TempMotorIndex,
            EV_Regen_BrakePressIndex,                   //809
            EV_TorqueRegenPolarityIndex,                                     //810
            EV_Battery_DCLValueIndex                    ,       //811
            EV_Battery_CCLValueIndex                    ,       //812	
            EV_Battery_LowestCellVoltageIndex           ,       //813	
            EV_Battery_HighestCellVoltageIndex          ,       //814
            EV_Battery_LowestCellTempIndex              ,       //815	
            EV_Battery_HighestCellTempIndex             ,       //816	
            EV_BMS_StatusFlagsIndex                     ,       //817	
            EV_Inverter_ActualFaultIndex                ,       //818	
           /// <summary>
           /// The changed indentation and the numbers written with a trailing comma inside the
           /// comments have no effect. Counting continues from 818, so EV_EnableAll_BtnIndex is
           /// 819.
           /// </summary>
           EV_EnableAll_BtnIndex,            // 819,
           EV_InverterPowerUp_BtnIndex,      // 820,
           EV_FrontOrBackDirection_BtnIndex, // 821,
           EV_Inverter_TemperatureIndex, // 822,
           EV_Inverter_ActualStateIndex, // 823,
          EV_BreakPedalIndex, // 824,
          EV_EnableAll_KeyPad_Index, // 825,
          EV_FrontOrBackDirection_KeyPad_Index, // 826,
          EV_Battery_PackOpenVoltage_Index                            ,       //827	
          EV_Battery_CellOpenVoltage_Index                            ,       //828	
          EV_ChargeRequestIndex                                       ,       //829	
          EV_InverterDcBusVoltageIndex                                ,       //830	
          EV_CurrentStateIndex                          ,       //831	
          EV_CreepingTorqueTargetIndex                  ,       //832	
          EV_ReverseCtrlTorqueTargetIndex               ,      //833	
          EV_ChargeRequest_BtnIndex                     ,      //834	
           EV_Creeping_P_TermIndex            ,      //835	
           EV_Creeping_I_TermIndex            ,       //836	
           EV_Creeping_D_TermIndex            ,         //837	
           EV_Reverse_P_TermIndex            ,        //838	
           EV_Reverse_I_TermIndex            ,      //839	
           EV_Reverse_D_TermIndex          ,    //840	
           Vago_EV_BatteryVoltageInputIndex  ,  //841	
           EV_BatteryCurrentInputIndex    ,   //842	
           EV_PowerIndex   ,   //843	
           EV_EnergyIndex   ,   //844	
           EV_MetricsLastTripEfficiencyIndex,    //845	
          EV_MetricsLastChargeEfficiencyIndex,    //846	
          EV_MetricsCurEfficiencyIndex,  //847	
          EV_PowertrainMaxPowerkWIndex                   ,       //848	
          EV_ForwardOrBack_Gauge_Index                   ,       //849	
          EV_Range_km_Index                              ,       //850	
          EV_FaultsBMSIndex                              ,       //851	
          EV_FaultsOBCIndex                              ,       //852
          EV_FaultsInverterIndex                         ,       //853	
          EVEngModeIndex                                 ,       //854	
          /// <summary>
          /// EV_Vago5Index takes 855 and ServoBrakePressIndex 856, which fills the step between
          /// EVEngModeIndex at 854 and MAF_input_Hz_Index at 857.
          /// </summary>
          EV_Vago5Index,
          ServoBrakePressIndex,
          MAF_input_Hz_Index,//857
          MAF_input_Unit_Index,//858
          MAF_output_Hz_Index,//859
          MAF_output_Unit_Index,//860
          Lap_Time_Index,//861
          Lap_Time_Predicted_Index,//862
          /// <summary>
          /// The O2NanoPro series has no numbers, so its codes follow only from counting up from
          /// 862. Temperature, Resistence and HeaterPwm are 863 to 865. The three members between
          /// them and the bank members are 866 to 868. Bank temperatures are 869 and 870, and
          /// cylinder n temperature is 870 + n. Bank resistances are 883 and 884, and cylinder n
          /// resistance is 884 + n. Bank PWM is 897 and 898, and cylinder n PWM is 898 + n.
          /// O2NanoPro_Index closes the series at 911.
          /// </summary>
          O2NanoPro_Temperature_Index,
          O2NanoPro_Resistence_Index,
          O2NanoPro_HeaterPwm_Index,
          NoWAKE_Btn_Index,
          JetTrim_Index,
          JetSki_SpeedLimMode_Index,
          O2NanoPro_Left_Bank_Temp_Index,
          O2NanoPro_Right_Bank_Temp_Index,
          O2NanoPro_Cyl_1_Temp_Index,
          O2NanoPro_Cyl_2_Temp_Index,
          O2NanoPro_Cyl_3_Temp_Index,
          O2NanoPro_Cyl_4_Temp_Index,
          O2NanoPro_Cyl_5_Temp_Index,
          O2NanoPro_Cyl_6_Temp_Index,
          O2NanoPro_Cyl_7_Temp_Index,
          O2NanoPro_Cyl_8_Temp_Index,
          O2NanoPro_Cyl_9_Temp_Index,
          O2NanoPro_Cyl_10_Temp_Index,
          O2NanoPro_Cyl_11_Temp_Index,
          O2NanoPro_Cyl_12_Temp_Index,
          O2NanoPro_Left_Bank_Res_Index,
          O2NanoPro_Right_Bank_Res_Index,
          O2NanoPro_Cyl_1_Res_Index,
          O2NanoPro_Cyl_2_Res_Index,
          O2NanoPro_Cyl_3_Res_Index,
          O2NanoPro_Cyl_4_Res_Index,
          O2NanoPro_Cyl_5_Res_Index,
          O2NanoPro_Cyl_6_Res_Index,
          O2NanoPro_Cyl_7_Res_Index,
          O2NanoPro_Cyl_8_Res_Index,
          O2NanoPro_Cyl_9_Res_Index,
          O2NanoPro_Cyl_10_Res_Index,
          O2NanoPro_Cyl_11_Res_Index,
          O2NanoPro_Cyl_12_Res_Index,
          O2NanoPro_Left_Bank_PWM_Index,
          O2NanoPro_Right_Bank_PWM_Index,
          O2NanoPro_Cyl_1_PWM_Index,
          O2NanoPro_Cyl_2_PWM_Index,
          O2NanoPro_Cyl_3_PWM_Index,
          O2NanoPro_Cyl_4_PWM_Index,
          O2NanoPro_Cyl_5_PWM_Index,
          O2NanoPro_Cyl_6_PWM_Index,
          O2NanoPro_Cyl_7_PWM_Index,
          O2NanoPro_Cyl_8_PWM_Index,
          O2NanoPro_Cyl_9_PWM_Index,
          O2NanoPro_Cyl_10_PWM_Index,
          O2NanoPro_Cyl_11_PWM_Index,
          O2NanoPro_Cyl_12_PWM_Index,
          O2NanoPro_Index,
          /// <summary>
          /// Borb_Sent_Index is 912, Borb2_Sent_Index 913 and WaterTemperature_Index 914. The two
          /// EV members after them take 915 and 916.
          /// </summary>
          Borb_Sent_Index,
          Borb2_Sent_Index,
          WaterTemperature_Index,
          EV_ChargeCtrlBtnIndex,
          EV_Torque_ATCIndex,
          /// <summary>
          /// The TCU members through TCU_ClutchTemp take 917 to 924. Counting from 917, TCU_OilTemp
          /// is 923.
          /// </summary>
          TCU_Nm_clutch1,
          TCU_Nm_clutch2,
          TCU_InputShaft1,
          TCU_InputShaft2,
          TCU_PressureClutch1,
          TCU_PressureClutch2,
          TCU_OilTemp,
          TCU_ClutchTemp,
          /// <summary>
          /// The WMI members take 925 to 933, ending with WMI_Purge_Button_Index.
          /// TCU_TorqueSend_Index then becomes 934.
          /// </summary>
          WMI_Pump_Out_Index,
          WMI_TankLevel_Index,
          WMI_Pressure_Index,
          WMI_Button_Index,
          WMI_EnrichRPMIndex,
          WMI_EnrichPWMIndex,
          WMI_RetardRPMIndex,
          WMI_RetardPWMIndex,
          WMI_Purge_Button_Index ,
          /// <summary>
          /// From here, the separating commas stand on lines of their own. Layout does not matter
          /// to the counting, which goes strictly by declaration order: GCM_SensorVoltage_Index is
          /// 935, FuelPressureCompensation_Index 936, TCU_Torque_Reduction_Req 937 and
          /// Traction_AddBoostIndex 938.
          /// </summary>
          TCU_TorqueSend_Index
,
          GCM_SensorVoltage_Index
,
          FuelPressureCompensation_Index
,
          TCU_Torque_Reduction_Req
,
          Traction_AddBoostIndex
,
          Traction_RemoveBoostIndex
,
          /// <summary>
          /// GearDetect_M_ButtonIndex is 940, and Boost3RPMIndex and Boost4RPMIndex follow at 941
          /// and 942, well away from Boost1RPMIndex and Boost2RPMIndex at 21 and 22.
          /// </summary>
          GearDetect_M_ButtonIndex,
          Boost3RPMIndex
,
          Boost4RPMIndex
,
          /// <summary>
          /// The O2NanoV2 series repeats the O2NanoPro layout, except that the three members at 866
          /// to 868 have no counterpart. Temperature, Resistence and HeaterPwm take 943 to 945, and
          /// from the bank temperatures on each V2 member is exactly 77 above its O2NanoPro twin.
          /// For example, cylinder n temperature is 947 + n, cylinder n resistance is 961 + n, and
          /// O2NanoV2_Cyl_12_PWM_Index is 975 + 12 = 987.
          /// </summary>
          O2NanoV2_Temperature_Index
,
          O2NanoV2_Resistence_Index
,
          O2NanoV2_HeaterPwm_Index
,
          O2NanoV2_Left_Bank_Temp_Index
,
          O2NanoV2_Right_Bank_Temp_Index
,
          O2NanoV2_Cyl_1_Temp_Index
,
          O2NanoV2_Cyl_2_Temp_Index
,
          O2NanoV2_Cyl_3_Temp_Index
,
          O2NanoV2_Cyl_4_Temp_Index
,
          O2NanoV2_Cyl_5_Temp_Index
,
          O2NanoV2_Cyl_6_Temp_Index
,
          O2NanoV2_Cyl_7_Temp_Index
,
          O2NanoV2_Cyl_8_Temp_Index
,
          O2NanoV2_Cyl_9_Temp_Index
,
          O2NanoV2_Cyl_10_Temp_Index
,
          O2NanoV2_Cyl_11_Temp_Index
,
          O2NanoV2_Cyl_12_Temp_Index
,
          O2NanoV2_Left_Bank_Res_Index
,
          O2NanoV2_Right_Bank_Res_Index
,
          O2NanoV2_Cyl_1_Res_Index
,
          O2NanoV2_Cyl_2_Res_Index
,
          O2NanoV2_Cyl_3_Res_Index
,
          O2NanoV2_Cyl_4_Res_Index
,
          O2NanoV2_Cyl_5_Res_Index
,
          O2NanoV2_Cyl_6_Res_Index
,
          O2NanoV2_Cyl_7_Res_Index
,
          O2NanoV2_Cyl_8_Res_Index
,
          O2NanoV2_Cyl_9_Res_Index
,
          O2NanoV2_Cyl_10_Res_Index
,
          O2NanoV2_Cyl_11_Res_Index
,
          O2NanoV2_Cyl_12_Res_Index
,
          O2NanoV2_Left_Bank_PWM_Index
,
          O2NanoV2_Right_Bank_PWM_Index
,
          O2NanoV2_Cyl_1_PWM_Index
,
          O2NanoV2_Cyl_2_PWM_Index
,
          O2NanoV2_Cyl_3_PWM_Index
,
          O2NanoV2_Cyl_4_PWM_Index
,
          O2NanoV2_Cyl_5_PWM_Index
,
          O2NanoV2_Cyl_6_PWM_Index
,
          O2NanoV2_Cyl_7_PWM_Index
,
          O2NanoV2_Cyl_8_PWM_Index
,
          O2NanoV2_Cyl_9_PWM_Index
,
          O2NanoV2_Cyl_10_PWM_Index
,
          O2NanoV2_Cyl_11_PWM_Index
,
          O2NanoV2_Cyl_12_PWM_Index
,
          /// <summary>
          /// The two intermediate input shaft members take 988 and 989.
          /// </summary>
          Intermed_InputShaftRPM_1_Index
,
          Intermed_InputShaftRPM_2_Index,
          /// <summary>
          /// HandbrakePositionIndex, at 990, is the highest value of the first run. Further members
          /// appended here without an initializer take 991 upward. Only after 4010 more would one
          /// reach 5000 and repeat the code of TwoStep_Digital_Index.
          /// </summary>
          HandbrakePositionIndex,
        /// <summary>
        /// The explicit 5000 restarts the counting, so this band is independent of everything
        /// above: a member added to the first run does not move it. The enum has no Flags
        /// attribute, so combining members with bitwise operators produces codes that usually match
        /// no member, and ToString then prints the bare number.
        /// </summary>
        TwoStep_Digital_Index = 5000,  // Digital
        /// <summary>
        /// Two members on one line are still two members in order. BurnOut_Digital_Index and
        /// ComVar_Digital_Index keep their explicit 5001 and 5002, and the same holds for the
        /// Eletro pair at 5003 and 5004.
        /// </summary>
        BurnOut_Digital_Index = 5001, ComVar_Digital_Index = 5002,            // 3 - Comsumo de combustivel variavel
        Eletro1_Digital_Index = 5003, Eletro2_Digital_Index = 5004,           // 4 - Disponível 4 canais
        AC_In_Digital_Index = 5005,                       // 5 - Entrada Pressostato ar comprimido
        AC_Out_Digital_Index = 5006,                      // 6 - Saída driver pressostato ar comprimido
        CutOff_Digital_Index = 5007,                      // 7 - Corta ignição
        Pump_Digital_Index = 5008,                        // 8 - Comando bomba
        MAP_Out_Digital_Index = 5009,                     // 9 - Enriquecimento da Pressão MAP
        Gear_Digital_Index = 5010,                            // 10 - Retardo troca de marcha
        ThreeStep_Digital_Index = 5011,                       // 11 - Corta ignise com RPM independente
        GearChange_Digital_Index = 5012,
        ShiftAlertOut_Digital_Index = 5013,               // 13 - Shift alert output
        ProNitroStage_1_Digital_Index = 5014,                 // 14 - ProNitro stage 1
        ProNitroStage_2_Digital_Index = 5015,                 // 15 - ProNitro stage 2
        ProNitroStage_3_Digital_Index = 5016,                 // 16 - ProNitro stage 3
        ProNitroStage_4_Digital_Index = 5017,                 // 17 - ProNitro stage 4
        ProNitroStage_5_Digital_Index = 5018,                 // 18 - ProNitro stage 5
        ProNitroStage_6_Digital_Index = 5019,                 // 19 - ProNitro stage 6
        ProNitroSwitch_Digital_Index = 5020,
        TimeBasedOut_Digital_Index = 5021, // Time based out
        NitroSwitch_Digital_Index = 5022,
        GapSync_Digital_Index = 5023,
        SyncSensorOK_Digital_Index = 5024,
        Wheelie_Output1_Digital_Index = 5025,
        Wheelie_Output2_Digital_Index = 5026,
        GearChange_Spool_Digital_Index = 5027,
        GearChange_2_Digital_Index = 5028,
        GearChange_3_Digital_Index = 5029,
        GearChange_4_Digital_Index = 5030,
        GearChange_5_Digital_Index = 5031,
        GearChange_6_Digital_Index = 5032,
        GearChange_Upshift_Digital_Index = 5033,
        Gear_Reset_Digital_Index = 5034,
        WstgtCtrl_BoostP_Digital_Index = 5035,
        PWMOutPBtn_Digital_Index = 5036,
        TwoStep_Validated_Digital_Index = 5037,
        TransbreakPulse_Digital_Index = 5038,
        Burnout_Output_Digital_Index = 5039,
        TwoStep_LineLock_Digital_Index = 5040,
        TwoStep_ClutchBtn_Digital_Index = 5041,
        TwoStep_Button_Digital_Index = 5042,
        AuxPump_Digital_Index = 5043,
        RPMBasedOut_Digital_Index = 5044,
        /// <summary>
        /// No member holds 5045, because RPMBasedOut_Digital_Index is 5044 and this one jumps to
        /// 5046. Casting 5045 to the enum still succeeds, since C# casts to an enum perform no
        /// check. Enum.IsDefined returns false for it, and ToString gives "5045".
        /// </summary>
        TractCtrl_Table_Digital_Index = 5046,
        ActiveAdjust_Digital_Index = 5047,
        GenInput_1_Digital_Index = 5048,
        GenInput_2_Digital_Index = 5049,
        GenInput_3_Digital_Index = 5050,
        GenInput_4_Digital_Index = 5051,
        GenInput_5_Digital_Index = 5052,
        GenInput_6_Digital_Index = 5053,
        GenInput_7_Digital_Index = 5054,
        GenInput_8_Digital_Index = 5055,
        TractCtrl_Active_Digital_Index = 5056,
        FastInj_Digital_Index = 5057, // Fast Decay
        DecayInj_DigitalIndex = 5058, // Decay
        CutOffInj_DigitalIndex = 5059,// CutOff
        Idle_Digital_Index = 5060,
        PostStart_Digital_Index = 5061,
        PitLimit_Digital_Index = 5062,
        MechFuel_Stage1_Digital_Index = 5063,
        MechFuel_Stage2_Digital_Index = 5064,
        MechFuel_Stage3_Digital_Index = 5065,
        MechFuel_Stage4_Digital_Index = 5066,
        MechFuel_Stage5_Digital_Index = 5067,
        MechFuel_Stage6_Digital_Index = 5068,
        MechFuel_Stage7_Digital_Index = 5069,
        MechFuel_Stage8_Digital_Index = 5070,
        MechFuel_Switch_Digital_Index = 5071,
        Nitro2_Switch_Digital_Index = 5072,
        /// <summary>
        /// The three DigitalVeldeNix members take 5073 to 5075 and must be used by these names as
        /// they stand. Nothing is assigned between 5076 and 5088.
        /// </summary>
        DigitalVeldeNix_TriggerDetected = 5073,
        DigitalVeldeNix_PowerLevelSignal = 5074,
        DigitalVeldeNix_HiPowerMode = 5075,
        /// <summary>
        /// GearChange_1_Digital_Index is placed at 5089, after the gap, while GearChange_2 to _6
        /// sit at 5028 to 5032. GearChange_R_Digital_Index is 5090, and from Blip_Digital_Index on
        /// the members count up without initializers: Blip 5091, GearDetect_D 5092, GearDetect_R
        /// 5093, CamSync_DecoderOK 5094.
        /// </summary>
        GearChange_1_Digital_Index = 5089,
        GearChange_R_Digital_Index = 5090,
        Blip_Digital_Index,
        GearDetect_D_Digital_Index,
        GearDetect_R_Digital_Index,
        CamSync_DecoderOK_Digital_Index,
        /// <summary>
        /// Counting on gives GearChange_7 to _10 at 5095 to 5098. The ten numbered gear change
        /// members are therefore split over three ranges: 5089, 5028 to 5032 and 5095 to 5098.
        /// </summary>
        GearChange_7_Digital_Index,
        GearChange_8_Digital_Index,
        GearChange_9_Digital_Index,
        GearChange_10_Digital_Index,
        DownShift_Digital_Index,
        ShifterPosA_Digital_Index,
        ShifterPosB_Digital_Index,
        ShifterPosC_Digital_Index,
        ShifterPosD_Digital_Index,
        BrakeON_Digital_Index,
        /// <summary>
        /// The shifter positions and BrakeON take 5100 to 5104, and the five AdvancedDiag members
        /// take 5105 to 5109. The codes 5110 to 5120 stay unassigned before the next explicit
        /// value.
        /// </summary>
        AdvancedDiag_PulseIgnoredByFilter,
        AdvancedDiag_LostPulse,
        AdvancedDiag_WheelTimeOut,
        AdvancedDiag_PhaseTimeOut,
        AdvancedDiag_WheelTeethTimeOut,
        /// <summary>
        /// The explicit 5121 restarts the counting once more. Every member below it to
        /// TimeBasedEngineShutOff_Digital_Index has no initializer, so
        /// Bracket_BumpUpBtn_Digital_Index is 5122 and GenOut_Btn_1_Digital_Index is 5131.
        /// </summary>
        MAP_Out_2_Digital_Index = 5121,
        Bracket_BumpUpBtn_Digital_Index,
        Bracket_BumpDnBtn_Digital_Index,
        Bracket_SuperBumpBtn_Digital_Index,
        Bracket_Out_Digital_Index,
        LaunchDelay_Running_Digital_Index,
        TwoStep_Delay1_Run_Digital_Index,
        TwoStep_Delay2_Run_Digital_Index,
        LaunchDelay_CrossT_Digital_Index,
        MultiFuncBtn_1_Digital_Index,
        GenOut_Btn_1_Digital_Index,
        GenOut_Btn_2_Digital_Index,
        GenOut_Btn_3_Digital_Index,
        GenOut_Btn_4_Digital_Index,
        GenOut_Btn_5_Digital_Index,
        GenOut_Btn_6_Digital_Index,
        GenOut_Btn_7_Digital_Index,
        GenOut_Btn_8_Digital_Index,
        /// <summary>
        /// Counting from 5121, Engine_Cranking_Digital_Index is 5139 and Engine_Idle_Digital_Index
        /// 5140. An insertion above either of them shifts both.
        /// </summary>
        Engine_Cranking_Digital_Index,
        Engine_Idle_Digital_Index,
        Bracket_PreLaunch_Digital_Index,
        PrimePulse_Digital_Index,
        P2P_Digital_Index,
        WstgtCtrl2_BoostP_Digital_Index,
        ALS_Enabled_Digital_Index,
        ALS_Button_Digital_Index,
        ALS_AuxOutput_Digital_Index,
        AirCompressor_ON_Digital_Index,
        GChgMngr_Active_Digital_Index,
        GChgMngr_Up_Digital_Index,
        GChgMngr_Dn_Digital_Index,
        GChgMngr_Cut_Digital_Index,
        GChgMngr_Ign_Digital_Index,
        GChgMngr_ETC_Digital_Index,
        GChgMngr_UpOut_Digital_Index,
        GChgMngr_DnOut_Digital_Index,
        InterLockBtn_Digital_Index,
        StarterButton_Digital_Index,
        EGateBoostPBtn_Digital_Index,
        ExternalCtrl_Mode_Digital_Index,
        Egate1_ProtectOn_Digital_Index,
        Egate2_ProtectOn_Digital_Index,
        Egate_ClosedLoop_Digital_Index,
        EGate1_PreLoadOn_Digital_Index,
        EGate2_PreLoadOn_Digital_Index,
        TStop_LaunchDelay_Running_Digital_Index,
        TStop_Timer1_Run_Digital_Index,
        TStop_Timer2_Run_Digital_Index,
        Tstop_BumpUpBtn_Digital_Index,
        Tstop_BumpDnBtn_Digital_Index,
        Tstop_SupBumpBtn_Digital_Index,
        Tstop_Out_Digital_Index,
        Bracket_PreStaging_Digital_Index,
        NoWake_On_Digital_Index,
        NoWake_Btn_Digital_Index,
        EV_DCDC_On_Digital_Index,
        EV_CAN_RX_BMS_Digital_Index,
        EV_CAN_RX_OBC_Digital_Index,
        EV_CAN_RX_Inverter_Digital_Index,
        ElectronicBlowOff_Out_Digital_Index,
        WMI_Solenoid_Out_Digital_Index,
        WMI_Button_Digital_Index,
        Blip_Out_Digital_Index,
        /// <summary>
        /// TimeBasedEngineShutOff_Digital_Index ends the 5000 band at 5184. Members appended after
        /// it without an initializer would take 5185 upward, with room up to 7000 before meeting
        /// the explicit 7001 below.
        /// </summary>
        TimeBasedEngineShutOff_Digital_Index,
        /// <summary>
        /// The CUT members all state their values, 7001 to 7018, so reordering them changes no
        /// code. No member holds 7000. A member added after CUT_GEARCHGMNGR_CTRL without its own
        /// value would take 7019.
        /// </summary>
        CUT_SECURE_MODE_RPM_Index = 7001,
        CUT_HARD_CUT_RPM_Index = 7002,
        CUT_BURNOUT_CUT_RPM_Index = 7003,
        CUT_BURNOUT_LIMIT_RPM_Index = 7004,
        CUT_TWOSTEP_CUT_RPM_Index = 7005,
        CUT_REVLIMITER_CTRL_Index = 7006,
        CUT_EXTERN_LIMIT_Index = 7007,
        CUT_DRVSHFTLIMITER_Index = 7008,
        CUT_THREESTEP_CUT_RPM_Index = 7009,
        CUT_MSDCUTSECURE_RPM_Index = 7010,
        CUT_WHEELIE_CTRL = 7011,
        CUT_DAVIS_CTRL = 7012,
        CUT_GEARCHANGEOUT_CTRL = 7013,
        CUT_GEARCHANGE_CTRL = 7014,
        CUT_PITLIMIT_CTRL = 7015,
        CUT_TRACTION_CTRL = 7016,
        CUT_ALS_CTRL = 7017,
        CUT_GEARCHGMNGR_CTRL = 7018,
        /// <summary>
        /// Boost_RetardIndex and Boost_EnrichIndex are fixed at 60000 and 60001. Their explicit
        /// values keep them apart from both the CUT band below and the odometer band above.
        /// </summary>
        Boost_RetardIndex = 60000,
        Boost_EnrichIndex = 60001,
        /// <summary>
        /// The odometer and hourmeter members are fixed at 61000 to 61003. A member appended after
        /// HourmeterPartialIndex without a value would take 61004.
        /// </summary>
        OdometerTotalIndex = 61000,
        OdometerPartialIndex = 61001,
        HourmeterTotalIndex = 61002,
        HourmeterPartialIndex = 61003,

        /// <summary>
        /// This band is explicit from 65510 to 65534, in ascending order, and ends one below
        /// Nenhum. Enum.GetValues therefore lists it after every other band and just before Nenhum.
        /// </summary>
        Inputshaft_Compensed_Math = 65510,          // MathChannel - at the end to enable TAG for ALL items before
        Boost_FuelFlow_Math = 65511,
        FuelFlow_RPM_Math = 65512,
        Flywheel_Clutch_Slip_Math = 65513,
        Flywheel_RPM_Math = 65514,
        FuelDiffPress_Math = 65515,
        FuelFlowTotal_Math = 65516,
        EGT_Average_Math = 65517,
        Clutch_Slip_Math = 65518,
        DiffSpeed_Math = 65519,
        /// <summary>
        /// ProNitroStage_Index has a name in the style of the index members but sits inside this
        /// explicit band at 65520. Its code is unrelated to the ProNitroStage_1 to _6 digital
        /// members at 5014 to 5019.
        /// </summary>
        ProNitroStage_Index = 65520,
        Accel_200HZ_Math = 65521,
        Accel_100HZ_Math = 65522,
        Accel_50HZ_Math = 65523,
        Accel_25HZ_Math = 65524,
        Accel_5HZ_Math = 65525,
        Rpm_InputshaftBySpeed_Math = 65526,
        Rpm_InputshaftByDriveShaft_Math = 65527,
        Distance_Math = 65528,
        FlowProNitro = 65529,
        FlowBankA = 65530,
        FlowBankB = 65531,
        Rpm_Driveshaft_Math = 65532,
        DutyBankA = 65533,
        /// <summary>
        /// DutyBankB at 65534 is the highest value below Nenhum. A member appended after it without
        /// an initializer would take 65535 and share Nenhum's code. C# accepts that without
        /// complaint, but ToString and Enum.GetName would then return either name with no guarantee
        /// which, and a switch with case labels for both members would not compile.
        /// </summary>
        DutyBankB = 65534,
    };
}
}
