using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using AuxOutFlags2Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using AuxOutFlags3Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using AuxOutFlags4Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using TractionCtrlFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;
using WstgtFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {

        /// <summary>
        /// Reads 64 packed bits of AuxOutFlags2 into Ajuste.Config.AuxOutFlags2. Fields are taken
        /// by fixed bit position, so the order of the bits, and not the order of these statements,
        /// sets the layout.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every later index refers to the order ToReverseBitArray returns. Building a plain
            // BitArray here instead would move every field.
            BitArray _bits = BitMisc.ToReverseBitArray(buffer.ToArray()); //Mover LSByte para 1st byte
                                                                          //Biblioteca : deslocar byte de endereco 0 para endreco 3.
                                                                          //Inverte o bit baixo3 com o alto3

            if (_bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /********************** AuxOutFlags2 ************************/
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = _bits[0];            /*  Aux Lambda Enable 0 = Disabled, 1 = Enabled */


            // Multi-bit fields are packed by listing their bits in a bool array. BitArray.CopyTo
            // puts element 0 into the lowest bit of the byte, so the highest-numbered source bit
            // here becomes bit 0 of the value.
            byte[] _aux8;
            // With _bits[1]=1, _bits[2]=0 and _bits[3]=0, the value is 4. With only _bits[3] set,
            // it is 1.
            BitArray _bitsAux = new BitArray(new bool[] { _bits.Get(3), _bits.Get(2), _bits.Get(1) });
            // A single byte is enough, since at most three bits are copied and the value stays in
            // 0..7.
            _bitsAux.CopyTo(_aux8 = new byte[1], 0);
            // The current AuxLambdaType is passed to TryParseEnum along with the raw value, and
            // the result is cast back to the enum type.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)_aux8[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType); /*  Aux Lambda Type              /*      b3    b2    b1    Type            /*          0     0    0     Disable      *          0     0    1     '2 bars free Analog ECU  *          0     1    0     '2 bars pre mapped Analog GM*          0     1    1     5 bars free Analog ECU      *          1     0    0     5 bars Serial Innovate ECU  *          1     0    1     5 bars Free Analog ECU      *          1     1    0     '7 bars free Analog ECU      *          1     1    1     7 bars Free Analog ECU */


            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = _bits[4];       /*  Gear Change RPM Drop: Time-Out 0 = Disabled, 1 = Enabled    */
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = _bits[5];          /*  Time Based Output Enable 0 = Disabled, 1 = Enabled          */


            byte[] _aux9;
            // Same packing rule for a two-bit field: _bits[7] is the low bit and _bits[6] the high
            // one. For example, _bits[6]=1 with _bits[7]=0 gives 2.
            BitArray _bitsAux1 = new BitArray(new bool[] { _bits.Get(7), _bits.Get (6)}); 
            _bitsAux1.CopyTo(_aux9 = new byte[1], 0);
            // The raw value is 0..3, and the current TimeBasedOutputActivationMode is handed to
            // TryParseEnum with it.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)_aux9[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);/*  Time Based Output Activation Mode       /* 0 = Disabled; 1 = Trigger on Idle; 2 = Trigger on Flat Shift       /* 3 = Trigger on Idle & Flat Shift*/


            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = _bits[8];      /* TimeBasedOut RPM Enable(Only with Flat-Shift) 0 = Disabled, 1 = Enabled */
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = _bits[9];      /* TimeBasedOut TPS Enable(Only with Flat-Shift) 0 = Disabled, 1 = Enabled */
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = _bits[10];  /* TimeBasedOut Drive Shaft Enable(Only with Flat-Shift) 0 = Disabled, 1 = Enabled */
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = _bits[11];   /* TimeBasedOut Speed Enable(Only with Flat-Shift) 0 = Disabled, 1 = Enabled */

            byte[] _aux10;
            // Two-bit field with _bits[13] as the low bit and _bits[12] as the high bit, giving
            // 0..3.
            BitArray _bitsAux2 = new BitArray(new bool[] { _bits.Get(13), _bits.Get(12) }); 
            _bitsAux2.CopyTo(_aux10= new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)_aux10[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);/* 0 = Disabled; 1 = Between Defined States; 2 = Greater Than Defined State; 3 = Less Than Defined State */

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = _bits[14];           /* Map Output Enable for RPM (Only in "Between") 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = _bits[15];           /* Map Output Enable for TPS ( Only in "Between") 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = _bits[16];        /* Gear Change Enrichment 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = _bits[17];    /* TPS threshold on gear change 0 = Disabled, 1 = Enabled*/

            byte[] _aux11;
            // _bits[19] is the low bit and _bits[18] the high bit. Only values 0..2 are listed for
            // this mode, but value 3 can still be produced from the bits.
            BitArray _bitsAux3 = new BitArray(new bool[] { _bits.Get(19), _bits.Get(18) }); 
            _bitsAux3.CopyTo(_aux11 =  new byte[1], 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)_aux11[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode); /*  Nitro Switch Mode  For SpeedDemon Only  /*   0 = Always Enabled; 1 = Enabled by wheel Speed;                /*   2 = Switch Activated*/

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = _bits[20];       /* Gear Change min time for set lines low 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = _bits[21];          /* MAP Output Trigger 0 = OUT1/OUT2, 1 = OUT3/OUT4*/
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = _bits[22];     /* Wheelie Retard Stage (Avatar Connect Only) 0 = Disabled or Stage1 and Stage2 Cut Mode, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = _bits[23];  /* Wheelie Retard Stage Invert Outputs 0 = Normal, 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = _bits[24];  /* Wheelie Retard Stage Wheelie Height 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = _bits[25]; /*Wheelie Retard Stage Yaw Rate Threshold 0 = Disabled, 1 = Enabled*/

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = _bits[26];        /* Wheelie Cut Stage EN (Avatar Connect Only) 0 = Disabled or Equal to Stage1, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = _bits[27]; /* Wheelie Cut Stage Invert Outputs 0 = Normal, 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = _bits[28]; /* Wheelie Cut Height Activation Enable 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = _bits[29];    /* Wheelie Cut Yaw Rate Threshold 0 = Disabled, 1 = Enabled*/

            byte[] _aux12;
            // _bits[31] is the low bit and _bits[30] the high bit, so _bits[30]=1 with _bits[31]=0
            // gives 2.
            BitArray _bitsAux4 = new BitArray(new bool[] { _bits.Get(31), _bits.Get(30) });
            _bitsAux4.CopyTo(_aux12 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)_aux12[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);/*  Wheelie Stages Mode(Avatar Connect Only)                 /*      0x = Retard Main; 10 = Cut Main; 11 = Both                   */

            byte[] _aux13;
            // From this point the fields lie beyond bit 31, which the length check at the top
            // keeps within range.
            BitArray _bitsAux5 = new BitArray(new bool[] { _bits.Get(33), _bits.Get(32) });
            _bitsAux5.CopyTo(_aux13 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)_aux13[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode); /*  Closed Lambda Cntrl dissabled on Cut    /*      b1    b0     CUT                        /*      0     0      Normal                     */

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = _bits[34];   /* Closed Lambda Cntrl dissabled on Cut Protec 0 = Disabled, 1 = Enabled*/

            byte[] _aux14;
            // _bits[36] is the low bit and _bits[35] the high bit.
            BitArray _bitsAux6 = new BitArray(new bool[] { _bits.Get(36), _bits.Get(35) });
            _bitsAux6.CopyTo(_aux14 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)_aux14[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode); /*  Burnout Switch Mode (SpeedDemon Only)     /*      00 = Pull Up;   01 = Pull Down;           */

            byte[] _aux15;
            // The raw two-bit count, 0..3, is stored as a byte with no enum mapping. For example,
            // _bits[37]=1 with _bits[38]=0 gives 2.
            BitArray _bitsAux7 = new BitArray(new bool[] { _bits.Get(38), _bits.Get(37) });
            _bitsAux7.CopyTo(_aux15 = new byte[1], 0);
            // The stored value is the step count 0..3, not a percentage. The inline comment maps
            // each step to 0 to 3 percent.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = _aux15[0]; /* Inj bank A Fuel Flow Base error reduce quantity 00 = Nothing  01 = 1%  10 = 2%  11= 3%*/

            byte[] _aux16;
            // Same layout as bank A, shifted two bits up: _bits[40] is the low bit and _bits[39]
            // the high bit.
            BitArray _bitsAux8 = new BitArray(new bool[] { _bits.Get(40), _bits.Get(39) });
            _bitsAux8.CopyTo(_aux16 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = _aux16[0]; /* Inj bank B Fuel Flow Base error reduce quantity 00 = Nothing  01 = 1%  10 = 2%  11= 3%*/

            byte[] _aux17;
            BitArray _bitsAux9 = new BitArray(new bool[] { _bits.Get(42), _bits.Get(41) });
            _bitsAux9.CopyTo(_aux17 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)_aux17[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode); /*  Gear Change Out mode      00 = Upshift; 01 = RPM Limit; 10 = Touch; 11 = Multi Mode*/

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = _bits.Get(43); /* Gear Change Out Power Reduction EN 0 = Disable; 1 = Enable*/

            byte[] _aux18;
            // _bits[45] is the low bit and _bits[44] the high bit.
            BitArray _bitsAux10 = new BitArray(new bool[] { _bits.Get(45), _bits.Get(44) });
            _bitsAux10.CopyTo(_aux18 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)_aux18[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource); /* Gear Change Out reset Source   00 = CAN 1; 01 = CAN 2; 10 = Local; 11 = Nothing*/

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = _bits.Get(46); /* Gear Change Out Reset Button Active Level (12V/0V) 0 = Low Level(0V); 1 = High Level(12V)*/
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = _bits.Get(47); /* Gear Change Out Up Shift Button Active Level (12V/0V) 0 = Low Level(0V); 1 = High Level(12V)*/


            byte[] _aux19;
            // _bits[49] is the low bit and _bits[48] the high bit. Values 2 and 3 can come out of
            // the bits even though only two modes are listed.
            BitArray _bitsAux11 = new BitArray(new bool[] { _bits.Get(49), _bits.Get(48) });
            _bitsAux11.CopyTo(_aux19 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)_aux19[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode); /*  Gear Change Out mode      00 = Continuous; 01 = Only Retard*/

            // This single-bit field is cast straight to the enum as 0 or 1, without going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(_bits.Get(50) ? 1 : 0); /* Gear Change Out Duration Mode 0 = Pulse or Touch Mode; 1 = Continuous */
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = _bits.Get(51);        /* Gear Change Out Signal 0 = 0V; 1 = 12V */

            Ajuste.Config.AuxOutFlags2.GearController_EN = _bits.Get(52); /* Gear Controller 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = _bits.Get(53); /* Gear Controller Min TPS 0 = Disabled; 1 = Enabled*/

            byte[] _aux20;
            // Three-bit field with _bits[56] as the low bit and _bits[54] as the high bit, giving
            // a range of 0..7. For example, only _bits[56] set gives 1.
            BitArray _bitsAux12 = new BitArray(new bool[] { _bits.Get(56), _bits.Get(55), _bits.Get(54) });
            _bitsAux12.CopyTo(_aux20 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)_aux20[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type); /* Gear Controller Stand-Gauge Shifter  000 = Disabled  001 = GEARAS  */

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = _bits.Get(57); /* Gear Controller Stand-Gauge Shifter Invert Input 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = _bits.Get(58); /* TwoStep Button Invert Input 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = _bits.Get(59); /* Two-Step Clutch Button Invert Input  0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = _bits.Get(60); /* TwoStep LineLock Invert Output 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = _bits.Get(61); /* TwoStep Launch Delay 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = _bits.Get(62); /* Transbreak Pulse Mode Enable 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = _bits.Get(63); /* Transbreak Pulse Mode Invert Input 0 = Normal; 1 = Inverted*/

            /********************** AuxOutFlags2 ************************/
        }

        /// <summary>
        /// Reads per-cylinder and per-bank lambda correction enables into InjLambdaSensorsFlags.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // This method uses a plain BitArray over the bytes, unlike the other readers here.
            // Index 0 is therefore the lowest bit of the first byte, and index 8 the lowest bit of
            // the second byte.
            BitArray _bits = new BitArray(buffer.ToArray());

            if (_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /********************** InjLambdaSensorsFlags ************************/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = _bits[0];           /* Cilindro 1 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = _bits[1];           /* Cilindro 2 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = _bits[2];           /* Cilindro 3 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = _bits[3];           /* Cilindro 4 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = _bits[4];           /* Cilindro 5 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = _bits[5];           /* Cilindro 6 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = _bits[6];           /* Cilindro 7 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = _bits[7];           /* Cilindro 8 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = _bits[8];           /* Cilindro 9 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = _bits[9];          /* Cilindro 10 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = _bits[10];         /* Cilindro 11 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = _bits[11];         /* Cilindro 12 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = _bits[12];         /* Cilindro 13 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = _bits[13];         /* Cilindro 14 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = _bits[14];         /* Cilindro 15 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = _bits[15];         /* Cilindro 16 Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = _bits[16];     /* Left Bank Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = _bits[17];    /* Right Bank Lambda Correc EN 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = _bits[18];       /* Exhaust Global Lambda Correc EN 0 = Disabled, 1 = Enabled*/
                                                                                         /********************** InjLambdaSensorsFlags ************************/
        }

        /// <summary>
        /// Reads the 32-bit wastegate and boost control word into WstgtFlags.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = BitMisc.ToReverseBitArray(buffer.ToArray()); //Mover LSByte para 1st byte
                                                                          //Biblioteca : deslocar byte de endereco 0 para endreco 3.
                                                                          //Inverte o bit baixo3 com o alto3

            if (_bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /********************** WstgtFlags ************************/
            Ajuste.Config.WstgtFlags.Enabled = _bits.Get(0);                   /* GP Wastegate Cntrl Enable 0 = Disabled; 1 = Enabled*/

            byte[] _aux48;
            // Three-bit mode with _bits[3] as the low bit and _bits[1] as the high bit. Only
            // _bits[1] set gives 4, and only _bits[3] set gives 1.
            BitArray _bitsAux48 = new BitArray(new bool[] { _bits.Get(3), _bits.Get(2), _bits.Get(1) });
            _bitsAux48.CopyTo(_aux48 = new byte[1], 0);
            // No cast is written here. The current Mode is given to TryParseEnum together with the
            // raw value.
            Ajuste.Config.WstgtFlags.Mode = ((int)_aux48[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode); /*  Wastegate Mode /*  000 = Cut (for Turbo); 001 = Closed Loop Pressure; 010 = OpenLoop/Simple (can be use for NOS and ETC_SBC) / 100 =Cam Boost/*  011 not used                                                      */

            Ajuste.Config.WstgtFlags.MinTPS_En = _bits.Get(4);                 /* Wastegate only enabled with Min TPS on*/
            Ajuste.Config.WstgtFlags.MinMAP_En = _bits.Get(5);                 /* Wastegate only enabled with Min MAP on*/
            Ajuste.Config.WstgtFlags.BoostPlus_En = _bits.Get(6);              /* Boost+ Cntrl Enable 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = _bits.Get(7);      /* Boost+ Button Active High 0 = false; 1 = true*/
            Ajuste.Config.WstgtFlags.InvertOutputs = _bits.Get(8);             /* Invert outputs, used to control power screw and motor (just 1 gp output, the other is inverted)*/
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = _bits.Get(9);        /* Progresive Valve 0 = Disabled; 1 = Enabled2 - step programming digital valve 1= Progresive Valve 0 = no 1 = yes for more digital 3 = Proport.valve/ETC with all ranges in 2 step curves*/

            byte[] _aux51;
            // _bits[11] is the low bit and _bits[10] the high bit, giving 0..3.
            BitArray _bitsAux51 = new BitArray(new bool[] { _bits.Get(11), _bits.Get(10) });
            _bitsAux51.CopyTo(_aux51 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)_aux51[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure); /*  System Pressure 00 = 0.4Bar; 01 = 0.8 Bar; Other = Reserved*/

            byte[] _aux52;
            // _bits[13] is the low bit and _bits[12] the high bit.
            BitArray _bitsAux52 = new BitArray(new bool[] { _bits.Get(13), _bits.Get(12) });
            _bitsAux52.CopyTo(_aux52 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)_aux52[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType); /*  Valve Type 00 = Reserved; 01 = Mosfet; 10 = Aired Solenoid*/

            byte[] _aux53;
            // _bits[15] is the low bit and _bits[14] the high bit.
            BitArray _bitsAux53 = new BitArray(new bool[] { _bits.Get(15), _bits.Get(14) });
            _bitsAux53.CopyTo(_aux53 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)_aux53[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed); /*  Valve Speed  00 = Simple; 01 = Medium; 10 = Fast*/

            // The boolean is turned into 0 or 1 and cast to ControlTypeEnum directly.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(_bits.Get(20) ? 1 : 0);   /* Control Type     0 = Boost; 1 = Pressure to gate*/
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = _bits.Get(21);       /* Max Pressure Limit Enable*/
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = _bits.Get(22);
            /* Max Pressure Limit Two-Step Enable*/

            byte[] _aux54;
            // Six-bit field spanning _bits[23].._bits[28], with _bits[28] as the low bit and
            // _bits[23] as the high bit (value 32). The result lies in 0..63 and fits one byte.
            BitArray _bitsAux54 = new BitArray(new bool[] { _bits.Get(28), _bits.Get(27), _bits.Get(26), _bits.Get(25), _bits.Get(24), _bits.Get(23) });
            _bitsAux54.CopyTo(_aux54 = new byte[1], 0);
            // The raw number is stored without any enum mapping or scaling. For example,
            // _bits[23]=1 and _bits[28]=1 with the rest clear gives 33.
            Ajuste.Config.WstgtFlags.ControlReaction = _aux54[0];
            /*  Control Reaction*/
            /********************** WstgtFlags ************************/
        }

        /// <summary>
        /// Reads the 64-bit AuxOutFlags3 word. Indexes follow the same ToReverseBitArray ordering
        /// as AuxOutFlags2.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray _bits = BitMisc.ToReverseBitArray(buffer.ToArray()); //Mover LSByte para 1st byte
                                                                          //Biblioteca : deslocar byte de endereco 0 para endreco 3.
                                                                          //Inverte o bit baixo3 com o alto3

            if (_bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /********************** AuxOutFlags3 ************************/
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = _bits[0];          /* Transbreak Pulse Invert output 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = _bits[1];                  /* Burnout Invert output 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = _bits[2];                   /* Burnout Invert input 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = _bits[3];            /* Gear Controller Ignition Enable  1 = Enabled;  0 = Disabled*/
            // The bits are passed highest index first, in the same order as the CopyTo fields
            // above. BitMisc.BitsToInt decides how that order becomes a number.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = (BitMisc.BitsToInt(new bool[] { _bits.Get(6), _bits.Get(5), _bits.Get(4) })).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType); /* Gear Controller Sensor Type      /*      000 = Switch     100 = Gear Analog Sensors                      */
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = _bits[7];                    /* Starter Button Enabled           1 = Enabled  0 = Disabled*/
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = _bits[8];         /* Starter Button External Switch   1 = On       0 = Off*/
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = _bits[9];             /* Starter Button Dash Switch       1 = On       0 = Off*/

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = _bits[10];       /* Starter Button External Switch Invert On 1 = Inverted  0 = Normal*/
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = _bits[11];              /* Starter Button Output 1 = Inverted  0 = Normal*/

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = _bits[12];          /* CLosed-Loop lambda cntrl only after engine temp > x or Eng Temp > 50Cº 0 = Disabled, 1 = Enabled*/
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = _bits[13];                  /* Gen PWM Out_MAP min to control*/
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = _bits[14];                  /* Com Variables Input Output Inverted*/
            // This reuses the wheelie stage enum from AuxOutFlags2, so both settings share one
            // value set.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { _bits.Get(16), _bits.Get(15) }).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);/*  Wheelie Stages Mode(Eletroloide Cut)                 /*      0x = Main Cut On; 10 = Secondary Cut Mode; 11 = Both                   */

            Ajuste.Config.AuxOutFlags3.FuelPump_En = _bits[17]; /* FuelPump_En*/
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = _bits[18]; /* FuelPump_InvertOuput*/
            Ajuste.Config.AuxOutFlags3.AuxPump_En = _bits[19]; /* AuxPump_En*/
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = _bits[20]; /*AuxPump_InvertOuput*/
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = _bits[21]; /* RPMBasedOut_En*/
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = _bits[22]; /* RPMBasedOut_InvertOuput*/
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = _bits[23]; /* Eletro1_EN*/
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = _bits[24]; /* Eletro2_EN*/
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = _bits[25]; /* DiffCtrl_EN*/
            // The bits are listed as _bits[27] then _bits[26], the same order as the other two-bit
            // fields.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { _bits.Get(27), _bits.Get(26) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode); /* Diff Ctrl BtnMode*/
            // Reads a two-bit field from _bits[29] and _bits[28].
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { _bits.Get(29), _bits.Get(28) }).TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode); ;/* DiffCtrl_Mode*/
            Ajuste.Config.AuxOutFlags3.LineLock_EN = _bits[30]; /* LineLock_EN*/
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = _bits[31]; /* LineLock_Burnout*/
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = _bits[32]; /* LineLock_TwoStep*/
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = _bits[33]; /* LineLock_ThreeStep*/
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = _bits[34]; /* LineLock_PressCtrl_EN*/
            // Reads a two-bit field from _bits[36] and _bits[35].
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { _bits.Get(36), _bits.Get(35) }).TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource); /* TwoStep_CANSource*/
            Ajuste.Config.AuxOutFlags3.AC_EN = _bits[37]; /* AC_CTRL_EN*/
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = _bits[38]; /* AC_InvertOut*/
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = _bits[39]; /* ThreeStep_InvertInput*/
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = _bits[40]; /* ProNitro_InvertInput*/

            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = _bits[41]; /* Nitro_InvertInput*/
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = _bits[42]; /* ProgOut_InvertInput*/
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = _bits[43]; /* AC_InvertInput*/
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = _bits[44]; /* ThreeStep_RollStart_En*/
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = _bits[45]; /* MaxThrottlePos_En*/
            // Reads a two-bit field from _bits[47] and _bits[46].
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { _bits.Get(47), _bits.Get(46) }).TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode); /* Adjust_Changer_Mode*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = _bits[48]; /* Adjust_Changer_BtnA_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = _bits[49]; /* Adjust_Changer_Btn1_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = _bits[50]; /* Adjust_Changer_Btn2_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = _bits[51]; /* Adjust_Changer_Btn3_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = _bits[52]; /* Adjust_Changer_Btn4_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = _bits[53]; /* Adjust_Changer_Btn5_Inv*/
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = _bits[54]; /* Adjust_Changer_En*/
            Ajuste.Config.AuxOutFlags3.PitLimit_En = _bits[55]; /* PitLimit_En*/
            // Reads a two-bit field from _bits[57] and _bits[56].
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { _bits.Get(57), _bits.Get(56) }).TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode); /* PitLimit_SwitchMode*/
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = _bits[58]; /* PitLimit_InvertInput*/
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = _bits[59]; /* MAP_DigFilter_En*/
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = _bits[60]; /* TimeBasedOut_InvertOutput*/
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = _bits[61]; /* Transbreak_Timeout_En*/
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = _bits[62]; /* Transbreak_AddStaging_En*/
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = _bits[63]; /* Eletro1_InvertOutput*/
                                                                         /********************** AuxOutFlags3 ************************/
        }

        /// <summary>
        /// Reads the AuxOutFlags4 word. It requires 64 bits, but only positions 0..19 are assigned.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray _bits = BitMisc.ToReverseBitArray(buffer.ToArray()); //Mover LSByte para 1st byte
                                                                          //Biblioteca : deslocar byte de endereco 0 para endreco 3.
                                                                          //Inverte o bit baixo3 com o alto3

            if (_bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            /********************** AuxOutFlags4 ************************/
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = (BitMisc.BitsToInt(new bool[] { _bits.Get(1), _bits.Get(0) })).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode); /*  Inj Lambda Fast X Protection Mode      /*      00 = Normal; 01 = Half 10 = Normal+2% Fuel Flow; 11 = Half + 4% Fuel       */

            // Single-bit enables start at bit 2, because bits 0 and 1 hold the fast protection
            // mode.
            Ajuste.Config.AuxOutFlags4.GPS_En = _bits[2];                                 /* GPS_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = _bits[3];                      /* TwoStep_MaxETC_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = _bits[4];                  /* MAP_ExternalSensor_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = _bits[5];                       /*WheelSpeed_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = _bits[6];                         /* GPSSpeed_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = _bits[7];                /* AcelerometerSpeed_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = _bits[8];                  /* WheelSpeed_Lock_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = _bits[9];                          /* Idle_Speed_En 0 = Disabled; 1 = Enabled*/

            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = _bits[10];                    /* LeftTurn_Input_Inv 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = _bits[11];                  /* RightTurn_Input_Inv 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = _bits[12];                /* LowBeam_Input_Inv 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = _bits[13];                /* HighBeam_Input_Inv 0 = Normal; 1 = Inverted*/
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = _bits[14];          /* TransbreakPulse_2Step_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = _bits[15];      /* TransbreakPulse_3Step_En 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = _bits[16];                   /* ThreeStepLockTimeEN 0 = Disabled; 1 =Enabled*/
            // The boolean is turned into 0 or 1 and cast to the enum directly, with no
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(_bits[17] ? 1 : 0);           /* Burnout_Initialization_Mode 0 = Always OK; 1 =Default Validation*/
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = _bits[18];          /*TwoStep_Cut_On 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = _bits[19];          /* TwoStep_Ret_On 0 = Disabled; 1 = Enabled*/
            /********************** AuxOutFlags4 ************************/
        }

        /// <summary>
        /// Reads the traction control word into TractionCtrlFlags. It requires 64 bits, but only
        /// positions 0..27 are assigned.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray _bits = BitMisc.ToReverseBitArray(buffer.ToArray()); //Mover LSByte para 1st byte
                                                                          //Biblioteca : deslocar byte de endereco 0 para endreco 3.
                                                                          //Inverte o bit baixo3 com o alto3

            if (_bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = _bits[0];                       /* Enabled (button or SensorChain Level High), if global ACT activation, 1 = Enabled, 0 = Disabled*/
            // Three-bit field made of _bits[1].._bits[3], with _bits[3] listed first. The mode
            // enum gets the current Activation_Mode as its second argument.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = (BitMisc.BitsToInt(new bool[] { _bits[3], _bits[2], _bits[1] })).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode); /*  Activation Mode*/

            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = _bits[4];          /* Activation Input Inverted 0 = Normal, 1 = Inverted*/
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = _bits[5];                   /* Enable Max Speed Traction Cntrl 0 = Disabled; 1 = Enabled*/
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = _bits[6];            /* Gear Change Lock Traction Control */
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = _bits[7];          /* Valid Launch Lock Traction Control */
            // Two-bit field from _bits[9] and _bits[8].
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = (BitMisc.BitsToInt(new bool[] { _bits[9], _bits[8] })).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode); /* Traction Control Initialization Mode*/

            // Three-bit field made of _bits[10].._bits[12], with _bits[12] listed first.
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = (BitMisc.BitsToInt(new bool[] { _bits[12], _bits[11], _bits[10] })).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode); /* Traction Control Selection Mode*/
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = _bits[13];  /* Traction Control Selection Mode Activation Line 1 Inv*/
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = _bits[14];  /* Traction Control Selection Mode Activation Line 2 Inv*/
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = _bits[15];  /* Traction Control Selection Mode Activation Line 3 Inv*/
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = _bits[16];  /* Traction Control Selection Mode Activation Line 4 Inv*/
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = _bits[17];  /* Traction Control Selection Mode Activation Line 5 Inv*/
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = _bits[18];  /* Traction Control Selection Mode Activation Line 6 Inv*/
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = _bits[19];  /* Traction Control Selection Mode UP Inv*/
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = _bits[20];/* Traction Control Selection Mode DOWN Inv*/

            // Three-bit field made of _bits[21].._bits[23], with _bits[23] listed first.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = (BitMisc.BitsToInt(new bool[] { _bits[23], _bits[22], _bits[21] })).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode); /*  Control Mode*/
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = _bits[24];             /* Traction Control Actuator Retard*/
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = _bits[25];                   /* Traction Control Actuator Cut*/
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = _bits[26];                    /* Traction Control ETC*/
            Ajuste.Config.TractionCtrlFlags.Output_Inv = _bits[27];                   /* Traction Control Output Invert*/
        }
    }
}
