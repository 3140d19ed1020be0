using System.Collections.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FtmlConverter
{
    /// <summary>
    /// Mapeia MeasureTypeEnum (FTManager) ↔ Channel ID (FTVision FTML)
    /// </summary>
    internal static class ChannelIdMapper
    {
        // ================================================================
        // FTManager MeasureTypeEnum → Channel ID FTVision
        // ================================================================
        private static readonly Dictionary<int, short> _ftManagerToVisionFT = new Dictionary<int, short>
        {
            // === FLEX FUEL ===
            { 421,   57 },  // Fuel Temperature
            { 529,   55 },  // FlexFuel Inj Main
            { 530,   53 },  // FlexFuel Ign Main
            { 531,   54 },  // FlexFuel Inj Lambda

            // === LAUNCH / TRACTION CONTROL ===
            { 131,   122 },  // Launch Rev Retard
            { 132,   123 },  // Launch Speed Retard
            { 133,   32  },  // Launch Timed Retard
            { 134,   33  },  // Launch Timed Enrich
            { 463,   551 },  // Traction Ctrl Retard
            { 466,   105 },  // Traction Ctrl Reference Speed
            { 467,   260 },  // Traction Ctrl Actual Table
            { 473,   126 },  // Traction Ctrl Slip Target
            { 5056,  542 },  // Traction Ctrl Active

            // === BOOST ===
            { 82,    85  },  // Boost PWM
            { 279,   74  },  // Wastegate Ctrl BoostP Input
            { 280,   299 },  // Wastegate Ctrl Pressure Input
            { 281,   146 },  // Wastegate Ctrl Target
            { 287,   128 },  // Wastegate Ctrl Inc PWM
            { 288,   129 },  // Wastegate Ctrl Dec PWM
            { 289,   127 },  // Wastegate Ctrl 3Way PWM
            { 664,   151 },  // Wastegate Ctrl 2 BoostP Input
            { 665,   300 },  // Wastegate Ctrl 2 Pressure Input
            { 666,   147 },  // Wastegate Ctrl 2 Target
            { 667,   131 },  // Wastegate Ctrl 2 Inc PWM
            { 668,   132 },  // Wastegate Ctrl 2 Dec PWM
            { 669,   130 },  // Wastegate Ctrl 2 3Way PWM
            { 5144,  538 },  // Wastegate Ctrl 2 BoostP

            // === NITRO ===
            { 154,   295 },  // Nitro Pressure
            { 160,   134 },  // ProNitro Enrich
            { 161,   133 },  // ProNitro Retard
            { 162,   533 },  // ProNitro State
            { 166,   863 },  // Nitro Enrich RPM
            { 168,   862 },  // Nitro Retard RPM
            { 416,   296 },  // Nitro Pressure 2
            { 537,   165 },  // Nitro 2 Button
            { 538,   869 },  // Nitro 2 Enrich RPM
            { 540,   868 },  // Nitro 2 Retard RPM

            // === PRONITRO STAGES ===
            { 5014,  650 },  // ProNitro Stage 1
            { 5015,  651 },  // ProNitro Stage 2
            { 5016,  652 },  // ProNitro Stage 3
            { 5017,  653 },  // ProNitro Stage 4
            { 5018,  654 },  // ProNitro Stage 5
            { 5019,  655 },  // ProNitro Stage 6

            // === ELETRO INJETOR ===
            { 83,    543 },  // Eletro 1
            { 84,    544 },  // Eletro 2
            { 450,   65  },  // Eletro1 Inj Enrich
            { 5003,  93  },  // Eletro1 Digital
            { 5148,  443 },  // Air Compressor ON
            { 5180,  552 },  // Electronic BlowOff Out
            { 5181,  529 },  // WMI Solenoid Out

            // === GEARBOX ===
            { 15,    279 },  // Pedal 1
            { 16,    280 },  // Pedal 2
            { 76,    407 },  // ETPS 1 Motor
            { 77,    409 },  // ETPS 2 Motor
            { 102,   408 },  // Borb 1B PWM
            { 90,    553 },  // Hbridge FB1 / C1C2 Current
            { 91,    554 },  // Hbridge FB2 / C3C4 Current
            { 234,   555 },  // Hbridge FB3 / C5C6 Current
            { 235,   556 },  // Hbridge FB4 / C7C8 Current
            { 123,   202 },  // Drive Shaft RPM
            { 124,   497 },  // Input Shaft RPM
            { 5010,  69  },  // Actual Gear
            { 138,   264 },  // Actual Gear Analog
            { 284,   524 },  // Gear Controller Sensor Voltage
            { 535,   513 },  // Gear Detect R Button
            { 536,   515 },  // Gear Detect D Button
            { 576,   230 },  // DownShift Btn
            { 577,   455 },  // Shifter Selection
            { 594,   532 },  // Lockup PWM
            { 595,   512 },  // Gear Detect P Button
            { 596,   514 },  // Gear Detect N Button
            { 601,   216 },  // Shifter Pos Sensor PWM
            { 940,   531 },  // Gear Detect M Button
            { 5089,  604 },  // Gear Change 1
            { 5090,  603 },  // Gear Change R
            { 5095,  610 },  // Gear Change 7
            { 5096,  611 },  // Gear Change 8
            { 5097,  612 },  // Gear Change 9
            { 5098,  613 },  // Gear Change 10
            { 5149,  540 },  // Gear Change Manager Active
            { 5155,  809 },  // Gear Change Manager Up Out
            { 5156,  810 },  // Gear Change Manager Dn Out

            // === GERAIS / BÁSICOS ===
            { 0,     8   },  // TPS
            { 1,     780 },  // MAP External
            { 2,     18  },  // Air Temp
            { 3,     19  },  // Engine Temp
            { 4,     61  },  // Oil Pressure
            { 5,     58  },  // Fuel Pressure
            { 6,     298 },  // Water Pressure
            { 8,     9   },  // VBat
            { 89,    92  },  // VP GND
            { 414,   204 },  // Brake Pressure
            { 423,   301 },  // Pan Vacuum
            { 424,   79  },  // Back Pressure
            { 425,   326 },  // Oil Temperature
            { 426,   325 },  // Intercooler Temperature
            { 427,   206 },  // Transmission Temperature
            { 428,   297 },  // Transmission Pressure
            { 429,   302 },  // Torque Convert Pressure
            { 856,   402 },  // Servo Brake Press

            // === RPM / INJEÇÃO / IGNIÇÃO ===
            { 24,    1   },  // RPM
            { 25,    10  },  // Inj Bank A
            { 26,    12  },  // Inj Bank B
            { 51,    16  },  // Inj Advance
            { 54,    23  },  // Ign Dwell
            { 55,    17  },  // Ign Advance
            { 98,    11  },  // Inj Bank A Duty
            { 99,    13  },  // Inj Bank B Duty
            { 151,   27  },  // Lambda Target
            { 152,   29  },  // Lambda Correction
            { 422,   56  },  // Fuel Ethanol %
            { 556,   498 },  // Flywheel RPM
            { 632,   81  },  // Inj Fast Decay
            { 5057,  141 },  // Fast Inj
            { 5058,  142 },  // Decay Inj
            { 5059,  143 },  // CutOff Inj
            { 5139,  75  },  // Engine Cranking
            { 5140,  76  },  // Engine Idle
            { 5142,  77  },  // Prime Pulse

            // === SWITCHES / MISC ===
            { 118,   166 },  // Boost Input
            { 182,   525 },  // Burnout Switch
            { 183,   163 },  // Datalogger Switch
            { 293,   522 },  // Transbrake Pulse PWM
            { 433,   648 },  // Sensor 5V
            { 448,   168 },  // Pit Limit Switch
            { 534,   190 },  // Blip Switch
            { 663,   207 },  // P2P Switch
            { 5146,  228 },  // ALS Button
            { 671,   66  },  // ALS Ign Retard
            { 673,   242 },  // Interlock Button
            { 772,   248 },  // Bracket Pre Staging Btn
            { 773,   222 },  // TStop Bump Down Btn
            { 774,   223 },  // TStop Bump Up Btn
            { 775,   224 },  // TStop Super Bump Btn
            { 866,   244 },  // NoWAKE Btn
            { 5013,  969 },  // Shift Alert Out
            { 5038,  229 },  // Transbrake Pulse Digital
            { 5040,  548 },  // TwoStep LineLock
            { 5047,  87  },  // Active Adjust
            { 5000,  193 },  // TwoStep
            { 5011,  565 },  // ThreeStep Digital
            { 5104,  401 },  // Brake ON
            { 5105,  546 },  // MAP Out
            { 5121,  547 },  // MAP Out 2
            { 5143,  541 },  // P2P
            { 5145,  527 },  // ALS Enabled
            { 5158,  154 },  // Starter Button
            { 5159,  550 },  // EGate BoostP Btn
            { 5183,  971 },  // Blip Out

            // === EV (Motor Elétrico) ===
            { 560,   362 },  // EV Engine 1 RPM
            { 561,   365 },  // EV Engine 1 Current
            { 562,   364 },  // EV Engine 1 Voltage
            { 563,   366 },  // EV Engine 1 Torque
            { 564,   363 },  // EV Engine 1 Temperature
            { 565,   361 },  // EV Inverter 1 Temperature
            { 811,   375 },  // EV Battery DCL Value
            { 812,   374 },  // EV Battery CCL Value
            { 817,   367 },  // EV BMS Status Flags
            { 820,   355 },  // EV Inverter PowerUp Btn
            { 821,   356 },  // EV Front Or Back Direction Btn
            { 823,   377 },  // EV Inverter Actual State
            { 827,   370 },  // EV Battery Pack Open Voltage
            { 828,   369 },  // EV Battery Cell Open Voltage
            { 830,   376 },  // EV Inverter DC Bus Voltage
            { 831,   351 },  // EV Current State
            { 834,   358 },  // EV Charge Request Btn
            { 843,   380 },  // EV Power
            { 850,   353 },  // EV Range km
            { 851,   368 },  // EV Faults BMS
            { 852,   379 },  // EV Faults OBC
            { 853,   360 },  // EV Faults Inverter
            { 915,   357 },  // EV Charge Ctrl Btn

            // === ETV (Electronic Turbo Valve / EGate) ===
            { 680,   26  },  // EGate MAP Target
            { 681,   88  },  // EGate 1 Position
            { 682,   158 },  // EGate 1 Pos Target
            { 683,   90  },  // EGate 1 Temperature
            { 684,   453 },  // EGate 1 Flow
            { 686,   89  },  // EGate 2 Position
            { 687,   159 },  // EGate 2 Pos Target
            { 688,   91  },  // EGate 2 Temperature
            { 689,   454 },  // EGate 2 Flow
            { 691,   265 },  // EGate BoostP Input
            { 692,   155 },  // EGate MAP PID P Val
            { 693,   156 },  // EGate MAP PID I Val
            { 694,   157 },  // EGate MAP PID D Val
            { 697,   449 },  // EGate MAP PID Sum Val
            { 755,   399 },  // EGate 1 Duty Cycle
            { 756,   400 },  // EGate 2 Duty Cycle
            { 65516, 162 },  // Fuel Flow Total (Math)
            { 758,   450 },  // EGate Initial Pos
            { 759,   451 },  // EGate 1 Initial Pos Diff
            { 760,   452 },  // EGate 2 Initial Pos Diff

            // === EXTENDED (cálculos avançados) ===
            { 141,   382 },  // Generic 1
            { 142,   383 },  // Generic 2
            { 143,   384 },  // Generic 3
            { 144,   385 },  // Generic 4
            { 145,   386 },  // Generic 5
            { 146,   387 },  // Generic 6
            { 147,   388 },  // Generic 7
            { 148,   389 },  // Generic 8
            { 149,   390 },  // Generic 9
            { 150,   391 },  // Generic 10
            { 761,   431 },  // Fuel Calc Fuel Level
            { 764,   433 },  // Fuel Calc Consu Total
            { 765,   434 },  // Fuel Calc Consu Avg
            { 766,   435 },  // Fuel Calc Consu Instant
            { 769,   430 },  // Fuel Calc Reset Btn
            { 770,   436 },  // Fuel Calc Dist Total
            { 771,   437 },  // Fuel Calc Autonomy

            // === CONSTANTES / DERIVADOS ===
            { 857,   266 },  // MAF Input Hz
            { 861,   68  },  // Lap Time
            { 5001,  566 },  // Burnout Digital
            { 5033,  231 },  // Gear Change Upshift
            { 445,   118 },  // Internal Temp 1
            { 558,   121 },  // Turn Teeth Counted
            { 171,   4   },  // RPM HiRes
            { 434,   7   },  // Pedal Position
            { 231,   28  },  // Lambda MF
            { 204,   20  },  // Exhaust O2
            { 403,   5   },  // Cam Sync Sensor RPM
            { 5037,  564 },  // TwoStep Validated / Launch Ok
            { 351,   60  },  // Fuel Flow Bank A
            { 65515, 59  },  // Fuel Diff Pressure (Math)
            { 672,   67  },  // ALS Inj Enrichment
            { 5023,  71  },  // Gap Sync
            { 5024,  72  },  // Sync Sensor OK
            { 11,    275 },  // Borb 1A
            { 12,    276 },  // Borb 1B
            { 101,   406 },  // Borb 1A PWM
            { 5008,  94  },  // Pump Digital
            { 365,   96  },  // Wheel Speed Traction HiRes

            // === IMU / AQUISIÇÕES ===
            { 349,   102 },  // Speed Accel Calc
            { 430,   103 },  // Traction Slip
            { 431,   104 },  // Traction Slip Rate
            { 170,   106 },  // Cam Sync Angle
            { 230,   107 },  // Delta TPS
            { 343,   108 },  // Accel G
            { 344,   109 },  // Lateral G
            { 345,   110 },  // Pitch Angle
            { 346,   111 },  // Pitch Rate Angle
            { 347,   208 },  // Yaw Angle
            { 348,   113 },  // Roll Angle
            { 350,   114 },  // Distance Accel Calc
            { 359,   115 },  // Roll Rate
            { 400,   116 },  // Accel Data Z RAW
            { 402,   117 },  // Accel Data X RAW
            { 5061,  145 },  // Post Start
            { 5006,  201 },  // Ar Condicionado
            { 695,   885 },  // Roda Fônica - período entre dentes

            // === IGNIÇÃO POR CILINDRO ===
            { 56,    584 },  // Ign Cyl 1 Advance
            { 57,    585 },  // Ign Cyl 2 Advance
            { 58,    586 },  // Ign Cyl 3 Advance
            { 59,    587 },  // Ign Cyl 4 Advance
            { 60,    588 },  // Ign Cyl 5 Advance
            { 61,    589 },  // Ign Cyl 6 Advance
            { 62,    590 },  // Ign Cyl 7 Advance
            { 63,    591 },  // Ign Cyl 8 Advance
            { 64,    592 },  // Ign Cyl 9 Advance
            { 65,    593 },  // Ign Cyl 10 Advance
            { 66,    594 },  // Ign Cyl 11 Advance
            { 67,    595 },  // Ign Cyl 12 Advance
            { 781,   232 },  // Starter Button On
            { 782,   233 },  // Starter Button Off

            // === AC ===
            { 97,    95  },  // AC Input

            // === O2 NANO PRO ===
            { 871,   824 },  // O2 NanoPro Cyl 1 Temp
            { 872,   825 },  // O2 NanoPro Cyl 2 Temp
            { 873,   826 },  // O2 NanoPro Cyl 3 Temp
            { 874,   827 },  // O2 NanoPro Cyl 4 Temp
            { 875,   828 },  // O2 NanoPro Cyl 5 Temp
            { 876,   829 },  // O2 NanoPro Cyl 6 Temp
            { 877,   830 },  // O2 NanoPro Cyl 7 Temp
            { 878,   831 },  // O2 NanoPro Cyl 8 Temp
            { 879,   832 },  // O2 NanoPro Cyl 9 Temp
            { 880,   833 },  // O2 NanoPro Cyl 10 Temp
            { 881,   834 },  // O2 NanoPro Cyl 11 Temp
            { 882,   835 },  // O2 NanoPro Cyl 12 Temp
            { 5150,  809 },  // Gear Change Manager Up
            { 5151,  810 },  // Gear Change Manager Dn

            // === INJEÇÃO POR CILINDRO ===
            { 27,    568 },  // Inj Bank A Cyl 1
            { 28,    569 },  // Inj Bank A Cyl 2
            { 29,    570 },  // Inj Bank A Cyl 3
            { 30,    571 },  // Inj Bank A Cyl 4
            { 31,    572 },  // Inj Bank A Cyl 5
            { 32,    573 },  // Inj Bank A Cyl 6
            { 33,    574 },  // Inj Bank A Cyl 7
            { 34,    575 },  // Inj Bank A Cyl 8
            { 35,    576 },  // Inj Bank A Cyl 9
            { 36,    577 },  // Inj Bank A Cyl 10
            { 37,    578 },  // Inj Bank A Cyl 11
            { 38,    579 },  // Inj Bank A Cyl 12
            { 39,    874 },  // Inj Bank B Cyl 1
            { 40,    875 },  // Inj Bank B Cyl 2
            { 41,    876 },  // Inj Bank B Cyl 3
            { 42,    877 },  // Inj Bank B Cyl 4
            { 43,    878 },  // Inj Bank B Cyl 5
            { 44,    879 },  // Inj Bank B Cyl 6
            { 45,    880 },  // Inj Bank B Cyl 7
            { 46,    881 },  // Inj Bank B Cyl 8
            { 47,    882 },  // Inj Bank B Cyl 9
            { 48,    883 },  // Inj Bank B Cyl 10
            { 49,    884 },  // Inj Bank B Cyl 11
            { 50,    885 },  // Inj Bank B Cyl 12
        };

        // ================================================================
        // Mapeamento de nomes para os canais
        // ================================================================
        private static readonly Dictionary<int, string> _channelNames = new Dictionary<int, string>
        {
            { 421,   "Fuel Temperature" },
            { 422,   "Fuel Ethanol %" },
            { 529,   "FlexFuel Inj Main" },
            { 530,   "FlexFuel Ign Main" },
            { 531,   "FlexFuel Inj Lambda" },
            { 131,   "Launch Rev Retard" },
            { 132,   "Launch Speed Retard" },
            { 133,   "Launch Timed Retard" },
            { 134,   "Launch Timed Enrich" },
            { 463,   "Traction Ctrl Retard" },
            { 466,   "Traction Ctrl Reference Speed" },
            { 467,   "Traction Ctrl Actual Table" },
            { 473,   "Traction Ctrl Slip Target" },
            { 5056,  "Traction Ctrl Active" },
            { 82,    "Boost PWM" },
            { 279,   "Wastegate Ctrl BoostP Input" },
            { 280,   "Wastegate Ctrl Pressure Input" },
            { 281,   "Wastegate Ctrl Target" },
            { 287,   "Wastegate Ctrl Inc PWM" },
            { 288,   "Wastegate Ctrl Dec PWM" },
            { 289,   "Wastegate Ctrl 3Way PWM" },
            { 664,   "Wastegate Ctrl 2 BoostP Input" },
            { 665,   "Wastegate Ctrl 2 Pressure Input" },
            { 666,   "Wastegate Ctrl 2 Target" },
            { 667,   "Wastegate Ctrl 2 Inc PWM" },
            { 668,   "Wastegate Ctrl 2 Dec PWM" },
            { 669,   "Wastegate Ctrl 2 3Way PWM" },
            { 5037,  "TwoStep Validated / Launch Ok" },
            { 5144,  "Wastegate Ctrl 2 BoostP" },
            { 154,   "Nitro Pressure" },
            { 160,   "ProNitro Enrich" },
            { 161,   "ProNitro Retard" },
            { 162,   "ProNitro State" },
            { 166,   "Nitro Enrich RPM" },
            { 168,   "Nitro Retard RPM" },
            { 416,   "Nitro Pressure 2" },
            { 537,   "Nitro 2 Button" },
            { 538,   "Nitro 2 Enrich RPM" },
            { 540,   "Nitro 2 Retard RPM" },
            { 5013,  "Shift Alert Out" },
            { 5014,  "ProNitro Stage 1" },
            { 5015,  "ProNitro Stage 2" },
            { 5016,  "ProNitro Stage 3" },
            { 5017,  "ProNitro Stage 4" },
            { 5018,  "ProNitro Stage 5" },
            { 5019,  "ProNitro Stage 6" },
            { 83,    "Eletro 1" },
            { 84,    "Eletro 2" },
            { 450,   "Eletro1 Inj Enrich" },
            { 5003,  "Eletro1 Digital" },
            { 5148,  "Air Compressor ON" },
            { 5180,  "Electronic BlowOff Out" },
            { 5181,  "WMI Solenoid Out" },
            { 11,    "Borb 1A" },
            { 12,    "Borb 1B" },
            { 15,    "Pedal 1" },
            { 16,    "Pedal 2" },
            { 76,    "ETPS 1 Motor" },
            { 77,    "ETPS 2 Motor" },
            { 101,   "Borb 1A PWM" },
            { 102,   "Borb 1B PWM" },
            { 90,    "Hbridge FB1 / C1C2 Current" },
            { 91,    "Hbridge FB2 / C3C4 Current" },
            { 234,   "Hbridge FB3 / C5C6 Current" },
            { 235,   "Hbridge FB4 / C7C8 Current" },
            { 434,   "Pedal Position" },
            { 123,   "Drive Shaft RPM" },
            { 124,   "Input Shaft RPM" },
            { 5010,  "Actual Gear" },
            { 138,   "Actual Gear Analog" },
            { 284,   "Gear Controller Sensor Voltage" },
            { 535,   "Gear Detect R Button" },
            { 536,   "Gear Detect D Button" },
            { 576,   "DownShift Btn" },
            { 577,   "Shifter Selection" },
            { 594,   "Lockup PWM" },
            { 595,   "Gear Detect P Button" },
            { 596,   "Gear Detect N Button" },
            { 601,   "Shifter Pos Sensor PWM" },
            { 940,   "Gear Detect M Button" },
            { 5033,  "Gear Change Upshift" },
            { 5089,  "Gear Change 1" },
            { 5090,  "Gear Change R" },
            { 5095,  "Gear Change 7" },
            { 5096,  "Gear Change 8" },
            { 5097,  "Gear Change 9" },
            { 5098,  "Gear Change 10" },
            { 5149,  "Gear Change Manager Active" },
            { 5155,  "Gear Change Manager Up Out" },
            { 5156,  "Gear Change Manager Dn Out" },
            { 5150,  "Gear Change Manager Up" },
            { 5151,  "Gear Change Manager Dn" },
            { 0,     "TPS" },
            { 1,     "MAP External" },
            { 2,     "Air Temp" },
            { 3,     "Engine Temp" },
            { 4,     "Oil Pressure" },
            { 5,     "Fuel Pressure" },
            { 6,     "Water Pressure" },
            { 8,     "VBat" },
            { 89,    "VP GND" },
            { 414,   "Brake Pressure" },
            { 423,   "Pan Vacuum" },
            { 424,   "Back Pressure" },
            { 425,   "Oil Temperature" },
            { 426,   "Intercooler Temperature" },
            { 427,   "Transmission Temperature" },
            { 428,   "Transmission Pressure" },
            { 429,   "Torque Convert Pressure" },
            { 856,   "Servo Brake Press" },
            { 24,    "RPM" },
            { 25,    "Inj Bank A" },
            { 26,    "Inj Bank B" },
            { 51,    "Inj Advance" },
            { 54,    "Ign Dwell" },
            { 55,    "Ign Advance" },
            { 98,    "Inj Bank A Duty" },
            { 99,    "Inj Bank B Duty" },
            { 151,   "Lambda Target" },
            { 152,   "Lambda Correction" },
            { 170,   "Cam Sync Angle" },
            { 171,   "RPM HiRes" },
            { 204,   "Exhaust O2" },
            { 231,   "Lambda MF" },
            { 403,   "Cam Sync Sensor RPM" },
            { 556,   "Flywheel RPM" },
            { 558,   "Turn Teeth Counted" },
            { 632,   "Inj Fast Decay" },
            { 5057,  "Fast Inj" },
            { 5058,  "Decay Inj" },
            { 5059,  "CutOff Inj" },
            { 5061,  "Post Start" },
            { 5139,  "Engine Cranking" },
            { 5140,  "Engine Idle" },
            { 5142,  "Prime Pulse" },
            { 27,    "Inj Bank A Cyl 1" },
            { 28,    "Inj Bank A Cyl 2" },
            { 29,    "Inj Bank A Cyl 3" },
            { 30,    "Inj Bank A Cyl 4" },
            { 31,    "Inj Bank A Cyl 5" },
            { 32,    "Inj Bank A Cyl 6" },
            { 33,    "Inj Bank A Cyl 7" },
            { 34,    "Inj Bank A Cyl 8" },
            { 35,    "Inj Bank A Cyl 9" },
            { 36,    "Inj Bank A Cyl 10" },
            { 37,    "Inj Bank A Cyl 11" },
            { 38,    "Inj Bank A Cyl 12" },
            { 39,    "Inj Bank B Cyl 1" },
            { 40,    "Inj Bank B Cyl 2" },
            { 41,    "Inj Bank B Cyl 3" },
            { 42,    "Inj Bank B Cyl 4" },
            { 43,    "Inj Bank B Cyl 5" },
            { 44,    "Inj Bank B Cyl 6" },
            { 45,    "Inj Bank B Cyl 7" },
            { 46,    "Inj Bank B Cyl 8" },
            { 47,    "Inj Bank B Cyl 9" },
            { 48,    "Inj Bank B Cyl 10" },
            { 49,    "Inj Bank B Cyl 11" },
            { 50,    "Inj Bank B Cyl 12" },
            { 56,    "Ign Cyl 1 Advance" },
            { 57,    "Ign Cyl 2 Advance" },
            { 58,    "Ign Cyl 3 Advance" },
            { 59,    "Ign Cyl 4 Advance" },
            { 60,    "Ign Cyl 5 Advance" },
            { 61,    "Ign Cyl 6 Advance" },
            { 62,    "Ign Cyl 7 Advance" },
            { 63,    "Ign Cyl 8 Advance" },
            { 64,    "Ign Cyl 9 Advance" },
            { 65,    "Ign Cyl 10 Advance" },
            { 66,    "Ign Cyl 11 Advance" },
            { 67,    "Ign Cyl 12 Advance" },
            { 118,   "Boost Input" },
            { 182,   "Burnout Switch" },
            { 183,   "Datalogger Switch" },
            { 293,   "Transbrake Pulse PWM" },
            { 433,   "Sensor 5V" },
            { 445,   "Internal Temp 1" },
            { 448,   "Pit Limit Switch" },
            { 534,   "Blip Switch" },
            { 663,   "P2P Switch" },
            { 671,   "ALS Ign Retard" },
            { 672,   "ALS Inj Enrichment" },
            { 673,   "Interlock Button" },
            { 772,   "Bracket Pre Staging Btn" },
            { 773,   "TStop Bump Down Btn" },
            { 774,   "TStop Bump Up Btn" },
            { 775,   "TStop Super Bump Btn" },
            { 866,   "NoWAKE Btn" },
            { 5000,  "TwoStep" },
            { 5001,  "Burnout Digital" },
            { 5011,  "ThreeStep Digital" },
            { 5038,  "Transbrake Pulse Digital" },
            { 5040,  "TwoStep LineLock" },
            { 5047,  "Active Adjust" },
            { 5104,  "Brake ON" },
            { 5105,  "MAP Out" },
            { 5121,  "MAP Out 2" },
            { 5143,  "P2P" },
            { 5145,  "ALS Enabled" },
            { 5146,  "ALS Button" },
            { 5158,  "Starter Button" },
            { 5159,  "EGate BoostP Btn" },
            { 5183,  "Blip Out" },
            { 781,   "Starter Button On" },
            { 782,   "Starter Button Off" },
            { 97,    "AC Input" },
            { 560,   "EV Engine 1 RPM" },
            { 561,   "EV Engine 1 Current" },
            { 562,   "EV Engine 1 Voltage" },
            { 563,   "EV Engine 1 Torque" },
            { 564,   "EV Engine 1 Temperature" },
            { 565,   "EV Inverter 1 Temperature" },
            { 811,   "EV Battery DCL Value" },
            { 812,   "EV Battery CCL Value" },
            { 817,   "EV BMS Status Flags" },
            { 820,   "EV Inverter PowerUp Btn" },
            { 821,   "EV Front Or Back Direction Btn" },
            { 823,   "EV Inverter Actual State" },
            { 827,   "EV Battery Pack Open Voltage" },
            { 828,   "EV Battery Cell Open Voltage" },
            { 830,   "EV Inverter DC Bus Voltage" },
            { 831,   "EV Current State" },
            { 834,   "EV Charge Request Btn" },
            { 843,   "EV Power" },
            { 850,   "EV Range km" },
            { 851,   "EV Faults BMS" },
            { 852,   "EV Faults OBC" },
            { 853,   "EV Faults Inverter" },
            { 915,   "EV Charge Ctrl Btn" },
            { 680,   "EGate MAP Target" },
            { 681,   "EGate 1 Position" },
            { 682,   "EGate 1 Pos Target" },
            { 683,   "EGate 1 Temperature" },
            { 684,   "EGate 1 Flow" },
            { 686,   "EGate 2 Position" },
            { 687,   "EGate 2 Pos Target" },
            { 688,   "EGate 2 Temperature" },
            { 689,   "EGate 2 Flow" },
            { 691,   "EGate BoostP Input" },
            { 692,   "EGate MAP PID P Val" },
            { 693,   "EGate MAP PID I Val" },
            { 694,   "EGate MAP PID D Val" },
            { 697,   "EGate MAP PID Sum Val" },
            { 755,   "EGate 1 Duty Cycle" },
            { 756,   "EGate 2 Duty Cycle" },
            { 758,   "EGate Initial Pos" },
            { 759,   "EGate 1 Initial Pos Diff" },
            { 760,   "EGate 2 Initial Pos Diff" },
            { 65515, "Fuel Diff Pressure (Math)" },
            { 65516, "Fuel Flow Total (Math)" },
            { 141,   "Generic 1" },
            { 142,   "Generic 2" },
            { 143,   "Generic 3" },
            { 144,   "Generic 4" },
            { 145,   "Generic 5" },
            { 146,   "Generic 6" },
            { 147,   "Generic 7" },
            { 148,   "Generic 8" },
            { 149,   "Generic 9" },
            { 150,   "Generic 10" },
            { 761,   "Fuel Calc Fuel Level" },
            { 764,   "Fuel Calc Consu Total" },
            { 765,   "Fuel Calc Consu Avg" },
            { 766,   "Fuel Calc Consu Instant" },
            { 769,   "Fuel Calc Reset Btn" },
            { 770,   "Fuel Calc Dist Total" },
            { 771,   "Fuel Calc Autonomy" },
            { 857,   "MAF Input Hz" },
            { 861,   "Lap Time" },
            { 230,   "Delta TPS" },
            { 343,   "Accel G" },
            { 344,   "Lateral G" },
            { 345,   "Pitch Angle" },
            { 346,   "Pitch Rate Angle" },
            { 347,   "Yaw Angle" },
            { 348,   "Roll Angle" },
            { 349,   "Speed Accel Calc" },
            { 350,   "Distance Accel Calc" },
            { 351,   "Fuel Flow Bank A" },
            { 359,   "Roll Rate" },
            { 365,   "Wheel Speed Traction HiRes" },
            { 400,   "Accel Data Z RAW" },
            { 402,   "Accel Data X RAW" },
            { 430,   "Traction Slip" },
            { 431,   "Traction Slip Rate" },
            { 5008,  "Pump Digital" },
            { 5023,  "Gap Sync" },
            { 5024,  "Sync Sensor OK" },
            { 871,   "O2 NanoPro Cyl 1 Temp" },
            { 872,   "O2 NanoPro Cyl 2 Temp" },
            { 873,   "O2 NanoPro Cyl 3 Temp" },
            { 874,   "O2 NanoPro Cyl 4 Temp" },
            { 875,   "O2 NanoPro Cyl 5 Temp" },
            { 876,   "O2 NanoPro Cyl 6 Temp" },
            { 877,   "O2 NanoPro Cyl 7 Temp" },
            { 878,   "O2 NanoPro Cyl 8 Temp" },
            { 879,   "O2 NanoPro Cyl 9 Temp" },
            { 880,   "O2 NanoPro Cyl 10 Temp" },
            { 881,   "O2 NanoPro Cyl 11 Temp" },
            { 882,   "O2 NanoPro Cyl 12 Temp" },
            { 5006,  "Ar Condicionado" },
            { 695,   "Roda Fônica - período entre dentes" },
        };

        // ================================================================
        // API PUBLICA
        // ================================================================

        public static Dictionary<int, short> FtManagerToVisionFT => _ftManagerToVisionFT;

        /// <summary>
        /// Returns the target channel ID for a measurement type, or -1 when the type has no entry.
        /// Callers must check for -1 before using the result as a channel. Both tables are built
        /// with collection initializers, which call Add. Adding a duplicate key makes the static
        /// initializer throw, and every later use of this class then fails with
        /// TypeInitializationException.
        /// </summary>
        public static short MapToVisionFT(InSensor.MeasureTypeEnum ftManagerId)
        {
            // The tables are keyed by int, not short, because source IDs such as 65515 and 65516
            // do not fit in a short. Target IDs stay below 1000, so short is enough for them.
            int id = (int)ftManagerId;
            // Unmapped types are not an error here. The -1 sentinel lets callers skip those
            // channels without catching exceptions.
            return _ftManagerToVisionFT.TryGetValue(id, out short vid) ? vid : (short)-1;
        }

        /// <summary>
        /// Retorna o nome do canal conforme a tabela de referência.
        /// </summary>
        public static string GetChannelName(InSensor.MeasureTypeEnum ftManagerId)
        {
            // The name table is separate from the channel table. A type can have a name and no
            // target channel, so GetChannelName never tells you whether MapToVisionFT will
            // succeed.
            int id = (int)ftManagerId;
            // Falls back to the enum member name with every "Index" substring removed, not only a
            // prefix. For example, "IndexRPM" becomes "RPM". A value with no named enum member
            // formats as its number, so the fallback can be just digits.
            return _channelNames.TryGetValue(id, out string name) ? name : ftManagerId.ToString().Replace("Index", "");
        }

        /// <summary>
        /// Counts source measurement types that have an entry. It reads the dictionary size, so it
        /// always matches the table.
        /// </summary>
        public static int GetMappedChannelCount() => _ftManagerToVisionFT.Count;
    }
}
