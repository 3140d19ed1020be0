/*
 * Decodes packed flag words from byte buffers into the boolean, enum and small numeric settings of
 * the AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3 groups under
 * Ajuste.Config. Each method turns its buffer into a BitArray and throws an
 * InvalidOperationException when it has fewer bits than the layout needs. It then assigns fields
 * in bit-index order. Single bits map straight onto booleans. Multi-bit fields are rebuilt by
 * listing their bits highest index first and packing them into a number, which is either converted
 * with TryParseEnum or stored directly. The methods share no state besides the configuration
 * object they write into, and none relies on another having run first.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {


        /// <summary>
        /// Reads a 64-bit layout in which every index from 0 to 63 is assigned to a setting. Most
        /// two- and three-bit fields become enums, while two of them are kept as raw counts.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index below refers to the ordering produced by ToReverseBitArray. This differs
            // from the plain BitArray(byte[]) ordering used by InjLambdaSensorsFlags_SetData.
            var bitArray = buffer.ToArray().ToReverseBitArray();

            // The length check runs before any field is written, so a short buffer leaves every
            // AuxOutFlags2 setting as it was.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Bit 0 is read with the indexer, while later lines mix the indexer and Get; both
            // return the same bit of the same array.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            // Multi-bit field pattern: the source bits are listed highest index first into a new
            // BitArray. CopyTo puts element 0 into the lowest bit of the byte, so the lowest
            // source index becomes the most significant. For example, if bits 1, 2 and 3 are true,
            // false and true, bit 3 gets weight 1, bit 2 weight 2 and bit 1 weight 4, giving 5.
            var con1 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1)
            }).CopyTo(con1, 0);

            // Three bits give a number from 0 to 7 before it is converted to the type of
            // AuxLambdaType.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)con1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

            var con2 = new byte[1];

            // Bits 6 and 7 form a value from 0 to 3, with bit 6 as weight 2. With only bit 6 set
            // the byte is 2, and with only bit 7 set it is 1.
            new BitArray(new[]
            {
                bitArray.Get(7),
                bitArray.Get(6)
            }).CopyTo(con2, 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)con2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            var con3 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(13),
                bitArray.Get(12),
            }).CopyTo(con3, 0);

            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)con3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            var con4 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(19),
                bitArray.Get(18)
            }).CopyTo(con4, 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)con4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

            var con5 = new byte[1];

            // Bits 30 and 31 close the first 32 bits. The next field continues at index 32 with no
            // gap.
            new BitArray(new[]
          {
                bitArray.Get(31),
                bitArray.Get(30)
          }).CopyTo(con5, 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)con5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);


            var con6 = new byte[1];

            // LambdaClosedLoopOnCutMode is the first field taken from the upper 32 bits, so a
            // buffer yielding only 32 bits would already have been rejected by the Count check.
            new BitArray(new[]
            {
                bitArray.Get(33),
                bitArray.Get(32)
            }).CopyTo(con6, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)con6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);


            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            var con7 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(36),
                bitArray.Get(35)
            }).CopyTo(con7, 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)con7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var con8 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(38),
                bitArray.Get(37)
            }).CopyTo(con8, 0);

            // Unlike the enum fields, the bank A value (bits 37 and 38) and the bank B value (bits
            // 39 and 40) are stored as raw numbers from 0 to 3 with no enum conversion.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = con8[0];

            var con9 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(40),
                bitArray.Get(39)
            }).CopyTo(con9, 0);

            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = con9[0];

            var con10 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(42),
                bitArray.Get(41)
            }).CopyTo(con10, 0);


            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)con10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            var con11 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(45),
                bitArray.Get(44)
            }).CopyTo(con11, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)con11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            var con12 = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(49),
                bitArray.Get(48)
            }).CopyTo(con12, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)con12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit needs no packing. Bit 50 is cast straight to the enum as 1 when set and
            // 0 when clear, without going through TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode =
                (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum) (bitArray.Get(50) ? 1 : 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

            var con13 = new byte[1];

            // This is the other three-bit field in the layout. It spans bits 54 to 56, with bit 54
            // as weight 4 and bit 56 as weight 1, so bits 54 and 56 set give 5.
            new BitArray(new[]
            {
                bitArray.Get(56),
                bitArray.Get(55),
                bitArray.Get(54),
            }).CopyTo(con13, 0);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)con13[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);


            // Bits 57 to 63 fill the rest of the layout, so the highest index read matches the
            // Count check of 64.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray[57];
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray[58];
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray[59];
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray[60];
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray[61];
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray[62];
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray[63];
        }


        /// <summary>
        /// Reads one boolean per lambda sensor position. Bits 0 to 15 cover sixteen cylinders, and
        /// bits 16, 17 and 18 cover the left bank, right bank and exhaust.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, this one uses the BitArray(byte[]) constructor directly,
            // which numbers bits from the least significant bit of the first byte. Bit 0 is
            // therefore the low bit of byte 0, and bit 16 is the low bit of byte 2.
            var bitArray = new BitArray(buffer.ToArray());

            // The check requires 24 bits, which is three whole bytes, although only indices 0 to
            // 18 are read; bits 19 to 23 are ignored.
            if (bitArray.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }


        /// <summary>
        /// Decodes the first wastegate flag word. Wstgt2Flags_SetData reads the same indices into
        /// the same-named fields of Wstgt2Flags. Indices 16 to 19, 30 and 31 are never read, even
        /// though the check requires 32 bits.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            var mode = new byte[1];

            // Mode packs bits 1 to 3 with bit 1 as the most significant, giving 0 to 7. For
            // example, bits 1 and 3 set give 5.
            new BitArray(new[]
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1)
            }).CopyTo(mode, 0);

           
            Ajuste.Config.WstgtFlags.Mode = ((int)mode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);


            // System pressure, valve type and valve speed are three consecutive two-bit fields at
            // 10–11, 12–13 and 14–15. Each lists its higher index first, so the lower index
            // carries weight 2.
            var system = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(11),
                bitArray.Get(10)
            }).CopyTo(system, 0);

            Ajuste.Config.WstgtFlags.SystemPressure = ((int)system[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);


            var valveType = new byte[1];

            new BitArray(new[]
           {
                bitArray.Get(13),
                bitArray.Get(12)
           }).CopyTo(valveType, 0);

            Ajuste.Config.WstgtFlags.ValveType =  ((int)valveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);


            var valveSpeed= new byte[1];

            new BitArray(new[]
         {
                bitArray.Get(15),
                bitArray.Get(14)
         }).CopyTo(valveSpeed, 0);

            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            

            // Bit 20 becomes a single-bit enum by direct cast: 1 when set and 0 when clear.
            Ajuste.Config.WstgtFlags.ControlType = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum) (bitArray.Get(20) ? 1 : 0);

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var ctrlReaction = new byte[1];

            // ControlReaction spans six bits, 23 to 28, with bit 28 as weight 1 and bit 23 as
            // weight 32, so the stored byte ranges from 0 to 63. For example, bits 23 and 28 set
            // give 33.
            new BitArray(new[]
            {
                bitArray.Get(28),
                bitArray.Get(27),
                bitArray.Get(26),
                bitArray.Get(25),
                bitArray.Get(24),
                bitArray.Get(23)
            }).CopyTo(ctrlReaction, 0);

            // The six-bit value is stored as a plain number rather than converted to an enum.
            Ajuste.Config.WstgtFlags.ControlReaction = ctrlReaction[0];

            // Bit 29 is the last index this layout reads.
            Ajuste.Config.WstgtFlags.ALS_En = bitArray[29];
        }


        /// <summary>
        /// Uses the same bit layout as WstgtFlags_SetData but writes into Wstgt2Flags. It likewise
        /// requires 32 bits before any field changes.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bitArray.Get(0);

            var mode = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1)
            }).CopyTo(mode, 0);


            Ajuste.Config.Wstgt2Flags.Mode = ((int)mode[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bitArray.Get(9);


            var system = new byte[1];

            new BitArray(new[]
            {
                bitArray.Get(11),
                bitArray.Get(10)
            }).CopyTo(system, 0);

            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)system[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);


            var valveType = new byte[1];

            new BitArray(new[]
           {
                bitArray.Get(13),
                bitArray.Get(12)
           }).CopyTo(valveType, 0);

            Ajuste.Config.Wstgt2Flags.ValveType = ((int)valveType[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);


            var valveSpeed = new byte[1];

            new BitArray(new[]
         {
                bitArray.Get(15),
                bitArray.Get(14)
         }).CopyTo(valveSpeed, 0);

            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);


            // The cast uses the ControlTypeEnum declared under WstgtFlagsType, the same type
            // assigned to WstgtFlags.ControlType above.
            Ajuste.Config.Wstgt2Flags.ControlType = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);

            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            var ctrlReaction = new byte[1];

            // Same six-bit packing as WstgtFlags: bit 23 has weight 32 and bit 28 has weight 1,
            // giving 0 to 63.
            new BitArray(new[]
            {
                bitArray.Get(28),
                bitArray.Get(27),
                bitArray.Get(26),
                bitArray.Get(25),
                bitArray.Get(24),
                bitArray.Get(23)
            }).CopyTo(ctrlReaction, 0);

            Ajuste.Config.Wstgt2Flags.ControlReaction = ctrlReaction[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = bitArray[29];
        }


        /// <summary>
        /// Reads the third auxiliary output word, again a 64-bit layout with every index from 0 to
        /// 63 assigned. The check runs before any field of AuxOutFlags3 is written.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
 
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];

            // Multi-bit fields here pass a bool array to BitsToInt instead of using the
            // BitArray-and-CopyTo pattern. The bits are still listed highest index first, as in
            // the other methods.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = new[]
            {
               bitArray.Get(6),
                bitArray.Get(5),
                bitArray.Get(4)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];


            // Bits 15 and 16 hold the wheelie cut stages field of AuxOutFlags3. This is separate
            // from Wheelie_Stages_Mode, which AuxOutFlags2 reads from its own bits 30 and 31.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = new[]
            {
               bitArray.Get(16),
                bitArray.Get(15)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);


            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);

            // Two adjacent two-bit fields at 26–27 and 28–29 are each packed on their own, so
            // changing one's width shifts every index after it.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = new[]
            {
               bitArray.Get(27),
                bitArray.Get(26)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = new[]
            {
               bitArray.Get(29),
                bitArray.Get(28)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);


            // The line lock flags run from bit 30 to bit 34, across the boundary between the two
            // 32-bit halves of the word.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);


            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = new[]
            {
               bitArray.Get(36),
                bitArray.Get(35)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);




            Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);

            // Bits 46 and 47 select the changer mode. The button inversion flags for buttons A and
            // 1 to 5 then follow at bits 48 to 53.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = new[]
            {
               bitArray.Get(47),
                bitArray.Get(46)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);


            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);

            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = new[]
            {
               bitArray.Get(57),
                bitArray.Get(56)
            }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);


            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
            // Bit 63 is the last bit of the layout, matching the Count check of 64.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);

        }
    }
}
