/*
 * Serializes blocks of the configuration in this.Ajuste.Config into ByteArray buffers, one private
 * method per block. Most methods fill a fixed-size BitArray, setting booleans at single positions
 * and enum values as multi-bit fields written most significant bit first, then turn the bits into
 * bytes with BitMisc.FromReverseBitArray. InjLambdaSensorsFlags_GetBuffer instead copies its
 * BitArray straight into a byte array. GearRamps_GetBuffer writes scaled Int16 pairs and pads them
 * up to the table capacity. Each method starts from a new buffer and only reads the configuration,
 * so the methods do not depend on one another's call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        #region Alertas Flags
        /// <summary>
        /// Packs the sixteen alert enable switches into one bit each. The alert order here
        /// (ExcessRPM first, RPMReadError last) is the same order AlertActionsFlags_GetBuffer uses
        /// for its three-bit groups, so an alert added or moved in one method needs the matching
        /// change in the other.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer( )
        {
            var buffer  = new ByteArray( );

            // AlertEnabledFlagsType.SIZE_BITS must be at least 16, because position 15 is set
            // below and BitArray.Set throws ArgumentOutOfRangeException past the end; any
            // positions above 15 stay false.
            BitArray bits = new BitArray( AlertEnabledFlagsType.SIZE_BITS , false );

            // Position n holds the nth alert of the shared order, e.g. position 0 is true only
            // when ExcessRPM is enabled.
            bits.Set( 0 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM );
            bits.Set( 1 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen );
            bits.Set( 2 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM );
            bits.Set( 3 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP );
            bits.Set( 4 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress );
            bits.Set( 5 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress );
            bits.Set( 6 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress );
            bits.Set( 7 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp );
            bits.Set( 8 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress );
            bits.Set( 9 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail );
            bits.Set( 10 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI );
            bits.Set( 11 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO );
            bits.Set( 12 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit );
            bits.Set( 13 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress );
            bits.Set( 14 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor );
            bits.Set( 15 , this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError );

            // The sixteen positions are handed to BitMisc.FromReverseBitArray as one block, and
            // its result is the whole buffer content.
            var ba = BitMisc.FromReverseBitArray( bits );

            buffer.Add( ba );

            return buffer;
        }

        /// <summary>
        /// Encodes one action value per alert as a three-bit field, giving sixteen consecutive
        /// groups in the same alert order as AlertEnabledFlags_GetBuffer. Positions 30 and 31 are
        /// skipped, so the last group ends at position 49.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer( )
        {
            var buffer   = new ByteArray( );
            // AlertActionsFlagsType.SIZE_BITS must be at least 50 since position 49 is the highest
            // one set; unset positions, including 30 and 31, stay false.
            BitArray bits = new BitArray( AlertActionsFlagsType.SIZE_BITS , false );

            // The action enum is converted to Int16, widened to Int32 and wrapped in a 32-bit
            // BitArray whose index i is bit i of the value. Indexes 2, 1, 0 are then copied to
            // ascending positions, most significant first: a value of 6 (binary 110) sets
            // positions 0 and 1 and clears 2. Only three bits are read, so values above 7 lose
            // their higher bits (9 is written as 1).
            BitArray aTempo1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM ) } );
            bits.Set( 0 , aTempo1[ 2 ] );
            bits.Set( 1 , aTempo1[ 1 ] );
            bits.Set( 2 , aTempo1[ 0 ] );


            BitArray aTempo2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen ) } );
            bits.Set( 3 , aTempo2[ 2 ] );
            bits.Set( 4 , aTempo2[ 1 ] );
            bits.Set( 5 , aTempo2[ 0 ] );


            BitArray aTempo3 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM ) } );
            bits.Set( 6 , aTempo3[ 2 ] );
            bits.Set( 7 , aTempo3[ 1 ] );
            bits.Set( 8 , aTempo3[ 0 ] );


            BitArray aTempo4 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP ) } );
            bits.Set( 9 , aTempo4[ 2 ] );
            bits.Set( 10 , aTempo4[ 1 ] );
            bits.Set( 11 , aTempo4[ 0 ] );


            BitArray aTempo5 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress ) } );
            bits.Set( 12 , aTempo5[ 2 ] );
            bits.Set( 13 , aTempo5[ 1 ] );
            bits.Set( 14 , aTempo5[ 0 ] );


            BitArray aTempo6 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress ) } );
            bits.Set( 15 , aTempo6[ 2 ] );
            bits.Set( 16 , aTempo6[ 1 ] );
            bits.Set( 17 , aTempo6[ 0 ] );


            BitArray aTempo7 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress ) } );
            bits.Set( 18 , aTempo7[ 2 ] );
            bits.Set( 19 , aTempo7[ 1 ] );
            bits.Set( 20 , aTempo7[ 0 ] );


            BitArray aTempo8 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp ) } );
            bits.Set( 21 , aTempo8[ 2 ] );
            bits.Set( 22 , aTempo8[ 1 ] );
            bits.Set( 23 , aTempo8[ 0 ] );


            BitArray aTempo9 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress ) } );
            bits.Set( 24 , aTempo9[ 2 ] );
            bits.Set( 25 , aTempo9[ 1 ] );
            bits.Set( 26 , aTempo9[ 0 ] );


            BitArray aTempo10 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail ) } );
            bits.Set( 27 , aTempo10[ 2 ] );
            bits.Set( 28 , aTempo10[ 1 ] );
            bits.Set( 29 , aTempo10[ 0 ] );


            // The eleventh group starts at 32 rather than 30, leaving positions 30 and 31 false.
            BitArray aTempo11 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI ) } );
            bits.Set( 32 , aTempo11[ 2 ] );
            bits.Set( 33 , aTempo11[ 1 ] );
            bits.Set( 34 , aTempo11[ 0 ] );


            BitArray aTempo12 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO ) } );
            bits.Set( 35 , aTempo12[ 2 ] );
            bits.Set( 36 , aTempo12[ 1 ] );
            bits.Set( 37 , aTempo12[ 0 ] );


            BitArray aTempo13 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit ) } );
            bits.Set( 38 , aTempo13[ 2 ] );
            bits.Set( 39 , aTempo13[ 1 ] );
            bits.Set( 40 , aTempo13[ 0 ] );

            BitArray aTempo14 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress ) } );
            bits.Set( 41 , aTempo14[ 2 ] );
            bits.Set( 42 , aTempo14[ 1 ] );
            bits.Set( 43 , aTempo14[ 0 ] );


            BitArray aTempo15 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor ) } );
            bits.Set( 44 , aTempo15[ 2 ] );
            bits.Set( 45 , aTempo15[ 1 ] );
            bits.Set( 46 , aTempo15[ 0 ] );

            BitArray aTempo16 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError ) } );
            bits.Set( 47 , aTempo16[ 2 ] );
            bits.Set( 48 , aTempo16[ 1 ] );
            bits.Set( 49 , aTempo16[ 0 ] );

            // Conversion happens only after all sixteen groups are placed, so the byte content
            // depends on every group written above.
            var ba = BitMisc.FromReverseBitArray( bits );
            buffer.Add( ba );
            return buffer;
        }

        #endregion

        #region Wheel Flags
        /// <summary>
        /// Packs the wheel settings into 16 positions: tyre-type booleans, a two-bit traction
        /// field, the driveshaft booleans, then two three-bit data-source fields. Positions 6, 7,
        /// 14 and 15 are never set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer( )
        {
            var buffer = new ByteArray( );

            BitArray bits = new BitArray( 16 , false );

            // Tyre types collapse to one bit each, true only for Slick, so every other
            // WheelTireTypeEnum value is written as false.
            bits.Set( 0 , this.Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick );
            bits.Set( 1 , this.Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick );

            // TractionType is a two-bit field written most significant bit first: a value of 2
            // (binary 10) sets position 2 and clears position 3. Values above 3 lose their higher
            // bits.
            BitArray aTempo = new BitArray(new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WheelFlags.TractionType ) } );
            bits.Set( 2 , aTempo[ 1 ] );
            bits.Set( 3 , aTempo[ 0 ] );

            bits.Set( 4 , this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN );
            bits.Set( 5 , this.Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick );

            // Front and rear data sources each take three bits starting at position 8, e.g.
            // FrontDataSource 4 (binary 100) sets position 8 only.
            BitArray aTempo1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WheelFlags.FrontDataSource ) } );
            bits.Set( 8 , aTempo1[ 2 ] );
            bits.Set( 9 , aTempo1[ 1 ] );
            bits.Set( 10 , aTempo1[ 0 ] );

            BitArray aTempo2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WheelFlags.RearDataSource ) } );
            bits.Set( 11 , aTempo2[ 2 ] );
            bits.Set( 12 , aTempo2[ 1 ] );
            bits.Set( 13 , aTempo2[ 0 ] );

            // All sixteen positions, including the unused ones, are converted together.
            var ba = BitMisc.FromReverseBitArray( bits );
            buffer.Add( ba );
            return buffer;
        }


        #endregion

        #region Gear Ramp
        /// <summary>
        /// Writes every gear ramp entry as two Int16 values, Atraso scaled by 10 followed by Tempo
        /// scaled by 100, and then pads with default entries up to
        /// GearRampTable.GEARRAMPTABLECAPACITY.
        /// </summary>
        private ByteArray GearRamps_GetBuffer( )
        {
            ByteArray b = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;
            // Entries are written in the order the table's Keys enumerate, not sorted by key; the
            // key is only used to look the item up.
            foreach ( int atempo in this.Ajuste.Config.GearRamps.Table.Keys )
            {
                item = this.Ajuste.Config.GearRamps.Table[ atempo ];

                // For example Atraso 3 and Tempo 2 are written as 30 and 200. Convert.ToInt16
                // throws OverflowException when a scaled value falls outside -32768..32767, which
                // aborts the whole buffer.
                b.Add( Convert.ToInt16( (item.Atraso * 10) ) );
                b.Add( Convert.ToInt16( (item.Tempo * 100) ) );
            }

            // The bound is capacity minus the current entry count. With a capacity of 10 and 7
            // entries, three default pairs are appended. If the table holds as many or more
            // entries than the capacity, the bound is zero or negative and the loop does not run.
            for ( int i = 0 ; i <( FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count ) ; i++ )
            {
                // Padding uses whatever a newly constructed GearRampItem holds, scaled the same
                // way as real entries.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem( );

                b.Add( Convert.ToInt16( (item.Atraso * 10) ) );
                b.Add( Convert.ToInt16( (item.Tempo * 100) ) );
            }

            return b;
        }
        #endregion

        #region ProNitro Flags
        /// <summary>
        /// Packs the ProNitro settings into 16 positions: Enabled at 0, StartMode as a two-bit
        /// field at 1 and 2, and the output-mode bit at 3. Positions 4 through 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer( )
        {
            var buffer = new ByteArray( );

            BitArray bits = new BitArray( 16 , false );

            bits.Set( 0 , this.Ajuste.Config.ProNitroFlags.Enabled );

            // StartMode is written most significant bit first, so a value of 1 clears position 1
            // and sets position 2. Values above 3 lose their higher bits.
            BitArray aTempo = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.ProNitroFlags.StartMode ) } );
            bits.Set( 1 , aTempo[ 1 ] );
            bits.Set( 2 , aTempo[ 0 ] );

            // Only ProNitroOutputModeEnum.Invertida produces true; any other output mode is
            // written as false.
            bits.Set( 3 , this.Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true: false );
            
            var ba = BitMisc.FromReverseBitArray( bits );
            buffer.Add( ba );
            return buffer;
        }

        #endregion

        #region AuxOutFlags2
        /// <summary>
        /// Packs the AuxOutFlags2 block into exactly 64 positions. Booleans take one position each,
        /// and enum fields take two or three positions written most significant bit first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer( )
        {
            var buffer = new ByteArray( );

            // Every index from 0 to 63 is assigned below, so no position keeps its false default.
            // A new field cannot be added without widening the array or moving existing positions.
            BitArray bits = new BitArray( 64 , false );

            bits.Set( 0 , this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled );

            // AuxLambdaType takes three bits at positions 1 to 3, e.g. 5 (binary 101) sets
            // positions 1 and 3. Values above 7 lose their higher bits.
            BitArray aTempo = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.AuxLambdaType ) } );
            bits.Set( 1 , aTempo[ 2 ] );
            bits.Set( 2 , aTempo[ 1 ] );
            bits.Set( 3 , aTempo[ 0 ] );


            bits.Set( 4 , this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN );
            bits.Set( 5 , this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN );


            // Two-bit enum fields in this method (activation mode, map output mode, switch modes,
            // decrement quantities, gear-change modes) all follow the same pattern: bit 1 of the
            // value goes to the lower position and bit 0 to the next.
            BitArray aTempo1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode ) } );
            bits.Set( 6 , aTempo1[ 1 ] );
            bits.Set( 7 , aTempo1[ 0 ] );

            bits.Set( 8 , this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN );
            bits.Set( 9 , this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN );
            bits.Set( 10 , this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN );
            bits.Set( 11 , this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN );

            BitArray aTempo2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.MapOutputMode ) } );
            bits.Set( 12 , aTempo2[ 1 ] );
            bits.Set( 13 , aTempo2[ 0 ] );

            bits.Set( 14 , this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN );
            bits.Set( 15 , this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN );
            bits.Set( 16 , this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN );
            bits.Set( 17 , this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS );

            // NitroSwitchMode sits at 18 and 19, between the gear-change enrich flags and
            // GearChangeMinTime_EN.
            BitArray aTempo1_1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode ) } );
            bits.Set( 18 , aTempo1_1[ 1 ] );
            bits.Set( 19 , aTempo1_1[ 0 ] );

            bits.Set( 20 , this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN );
            bits.Set( 21 , this.Ajuste.Config.AuxOutFlags2.MapOutputInverted );
            bits.Set( 22 , this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN );
            bits.Set( 23 , this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs );
            bits.Set( 24 , this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN );
            bits.Set( 25 , this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN );
            bits.Set( 26 , this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN );
            bits.Set( 27 , this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs );
            bits.Set( 28 , this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN );
            bits.Set( 29 , this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN );

            BitArray aTempo3 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode ) } );
            bits.Set( 30 , aTempo3[ 1 ] );
            bits.Set( 31 , aTempo3[ 0 ] );

            BitArray aTempo4 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode ) } );
            bits.Set( 32 , aTempo4[ 1 ] );
            bits.Set( 33 , aTempo4[ 0 ] );

            bits.Set( 34 , this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN );

            BitArray aTempo1_2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode ) } );
            bits.Set( 35 , aTempo1_2[ 1 ] );
            bits.Set( 36 , aTempo1_2[ 0 ] );

            BitArray aTempo5 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty ) } );
            bits.Set( 37 , aTempo5[ 1 ] );
            bits.Set( 38 , aTempo5[ 0 ] );

            BitArray aTempo6 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty ) } );
            bits.Set( 39 , aTempo6[ 1 ] );
            bits.Set( 40 , aTempo6[ 0 ] );

            BitArray aTempo7 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode ) } );
            bits.Set( 41 , aTempo7[ 1 ] );
            bits.Set( 42 , aTempo7[ 0 ] );

            bits.Set( 43 , this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En );

            BitArray aTempo8 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource ) } );
            bits.Set( 44 , aTempo8[ 1 ] );
            bits.Set( 45 , aTempo8[ 0 ] );

            bits.Set( 46 , this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V );
            bits.Set( 47 , this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V );

            BitArray aTempo9 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode ) } );
            bits.Set( 48 , aTempo9[ 1 ] );
            bits.Set( 49 , aTempo9[ 0 ] );

            // Duration mode collapses to one bit: true only for
            // GearChangeOutDurationModeEnum.KeepActive, false for every other value.
            bits.Set( 50 , this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false );
            bits.Set( 51 , this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V );
            bits.Set( 52 , this.Ajuste.Config.AuxOutFlags2.GearController_EN );
            bits.Set( 53 , this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN );

            // The shifter type is the only three-bit field after position 3, occupying 54 to 56; a
            // value of 3 (binary 011) clears 54 and sets 55 and 56.
            BitArray aTempo10 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type ) } );
            bits.Set( 54 , aTempo10[ 2 ] );
            bits.Set( 55 , aTempo10[ 1 ] );
            bits.Set( 56 , aTempo10[ 0 ] );

            bits.Set( 57 , this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv );
            bits.Set( 58 , this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput );
            bits.Set( 59 , this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput );
            bits.Set( 60 , this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput );
            bits.Set( 61 , this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN );
            bits.Set( 62 , this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En );
            bits.Set( 63 , this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput );

            var ba = BitMisc.FromReverseBitArray( bits );
            buffer.Add( ba );
            return buffer;
        }
        #endregion

        #region InjLambdaSensorFlags
        /// <summary>
        /// Packs the per-cylinder and bank sensor switches into 32 positions and converts them with
        /// BitArray.CopyTo instead of BitMisc.FromReverseBitArray, so this buffer uses the
        /// framework's own bit packing.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer( )
        {
            var buffer = new ByteArray( );
            // Positions 0 to 18 are set below; positions 19 to 31 stay false but are still
            // emitted, because the byte count comes from the full 32 positions.
            BitArray bits = new BitArray( 32 , false );

            // Cylinders 1 to 16 map to positions 0 to 15 in order, one position per cylinder.
            bits.Set( 0 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 );
            bits.Set( 1 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 );
            bits.Set( 2 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 );
            bits.Set( 3 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 );
            bits.Set( 4 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 );
            bits.Set( 5 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 );
            bits.Set( 6 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 );
            bits.Set( 7 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 );

            bits.Set( 8 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 );
            bits.Set( 9 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 );
            bits.Set( 10 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 );
            bits.Set( 11 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 );
            bits.Set( 12 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 );
            bits.Set( 13 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 );
            bits.Set( 14 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 );
            bits.Set( 15 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 );

            // Left bank, right bank and exhaust follow the cylinders at 16, 17 and 18.
            bits.Set( 16 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank );
            bits.Set( 17 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank );
            bits.Set( 18 , this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust );

            // Count / 8 gives 4 bytes. CopyTo packs position 0 into the lowest bit of byte 0 and
            // position 8 into the lowest bit of byte 1, so Cil1 plus Exhaust alone gives bytes
            // 0x01, 0x00, 0x04, 0x00.
            var ba = new Byte[ bits.Count / 8 ];
            bits.CopyTo( ba , 0 );

            buffer.Add( ba );

            return buffer;
        }

        #endregion

        #region Wstgt Flags

        /// <summary>
        /// Packs the WstgtFlags block into 32 positions: booleans, a three-bit mode, three two-bit
        /// fields, a control-type bit and a six-bit reaction value. Positions 16 to 19 and 29 to 31
        /// are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer( )
        {
            ByteArray buffer = new ByteArray( );

            BitArray bits = new BitArray( 32 , false );

            bits.Set( 0 , this.Ajuste.Config.WstgtFlags.Enabled );
            // Mode takes three bits at 1 to 3, most significant first, so 2 (binary 010) sets only
            // position 2. Values above 7 lose their higher bits.
            BitArray aTempo = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WstgtFlags.Mode ) } );
            bits.Set( 1 , aTempo[ 2 ] );
            bits.Set( 2 , aTempo[ 1 ] );
            bits.Set( 3 , aTempo[ 0 ] );
            bits.Set( 4 , this.Ajuste.Config.WstgtFlags.MinTPS_En );
            bits.Set( 5 , this.Ajuste.Config.WstgtFlags.MinMAP_En );
            bits.Set( 6 , this.Ajuste.Config.WstgtFlags.BoostPlus_En );
            bits.Set( 7 , this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V );
            bits.Set( 8 , this.Ajuste.Config.WstgtFlags.InvertOutputs );
            bits.Set( 9 , this.Ajuste.Config.WstgtFlags.ProgressiveOut_En );

            // SystemPressure, ValveType and ValveSpeed each take two bits, filling 10 to 15 with
            // no gap between them.
            BitArray aTempo1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WstgtFlags.SystemPressure ) } );
            bits.Set( 10 , aTempo1[ 1 ] );
            bits.Set( 11 , aTempo1[ 0 ] );

            BitArray aTempo2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WstgtFlags.ValveType ) } );
            bits.Set( 12 , aTempo2[ 1 ] );
            bits.Set( 13 , aTempo2[ 0 ] );

            BitArray aTempo3 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WstgtFlags.ValveSpeed ) } );
            bits.Set( 14 , aTempo3[ 1 ] );
            bits.Set( 15 , aTempo3[ 0 ] );

            // ControlType collapses to one bit: true only for ControlTypeEnum.PID.
            bits.Set( 20 , this.Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID  );
            bits.Set( 21 , this.Ajuste.Config.WstgtFlags.Max_MapPressure_En );
            bits.Set( 22 , this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En );

            // ControlReaction is a six-bit field at 23 to 28, most significant bit first, covering
            // 0 to 63. For example 37 (binary 100101) sets 23, 26 and 28 and clears 24, 25 and 27;
            // 64 would be written as 0.
            BitArray aTempo4 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.WstgtFlags.ControlReaction ) } );
            bits.Set( 23 , aTempo4[ 5 ] );
            bits.Set( 24 , aTempo4[ 4 ] );
            bits.Set( 25 , aTempo4[ 3 ] );
            bits.Set( 26 , aTempo4[ 2 ] );
            bits.Set( 27 , aTempo4[ 1 ] );
            bits.Set( 28 , aTempo4[ 0 ] );

            var ba = BitMisc.FromReverseBitArray( bits );
            buffer.Add( ba );
            return buffer;
        }
       
        #endregion

        #region AuxOutFlags3
        /// <summary>
        /// Packs the AuxOutFlags3 block into exactly 64 positions, booleans one position each and
        /// enum fields as two- or three-bit groups written most significant bit first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer( )
        {
            var buffer = new ByteArray( );
            // As in AuxOutFlags2_GetBuffer, every index from 0 to 63 is assigned, so the layout is
            // full and a new field needs a wider array or a changed layout.
            BitArray bits = new BitArray( 64 , false );

            bits.Set( 0 , this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput );
            bits.Set( 1 , this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput );
            bits.Set( 2 , this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput );
            bits.Set( 3 , this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En );

            // GearController_SensorType is the only three-bit field here, at positions 4 to 6; a
            // value of 4 (binary 100) sets position 4 only.
            BitArray aTempo1 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.GearController_SensorType ) } );
            bits.Set( 4 , aTempo1[ 2 ] );
            bits.Set( 5 , aTempo1[ 1 ] );
            bits.Set( 6 , aTempo1[ 0 ] );

            bits.Set( 7 , this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled );
            bits.Set( 8 , this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On );
            bits.Set( 9 , this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On );
            bits.Set( 10 , this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv );
            bits.Set( 11 , this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput );
            bits.Set( 12 , this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN );
            bits.Set( 13 , this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En );
            bits.Set( 14 , this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput );

            // Wheelie_CutStages_Mode takes two bits at 15 and 16, e.g. 3 sets both. Values above 3
            // lose their higher bits.
            BitArray aTempo2 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode ) } );
            bits.Set( 15 , aTempo2[ 1 ] );
            bits.Set( 16 , aTempo2[ 0 ] );

            bits.Set( 17 , this.Ajuste.Config.AuxOutFlags3.FuelPump_En );
            bits.Set( 18 , this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput );
            bits.Set( 19 , this.Ajuste.Config.AuxOutFlags3.AuxPump_En );
            bits.Set( 20 , this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput );
            bits.Set( 21 , this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En );
            bits.Set( 22 , this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput );
            bits.Set( 23 , this.Ajuste.Config.AuxOutFlags3.Eletro1_EN );
            bits.Set( 24 , this.Ajuste.Config.AuxOutFlags3.Eletro2_EN );
            bits.Set( 25 , this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN );

            // The two DiffCtrl enum fields are adjacent, button mode at 26 and 27 and H-bridge
            // mode at 28 and 29.
            BitArray aTempo3 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode ) } );
            bits.Set( 26 , aTempo3[ 1 ] );
            bits.Set( 27 , aTempo3[ 0 ] );

            BitArray aTempo4 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode ) } );
            bits.Set( 28 , aTempo4[ 1 ] );
            bits.Set( 29 , aTempo4[ 0 ] );
            bits.Set( 30 , this.Ajuste.Config.AuxOutFlags3.LineLock_EN );
            bits.Set( 31 , this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout );
            bits.Set( 32 , this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep );
            bits.Set( 33 , this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep );
            bits.Set( 34 , this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN );

            BitArray aTempo5 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource ) } );
            bits.Set( 35 , aTempo5[ 1 ] );
            bits.Set( 36 , aTempo5[ 0 ] );

            bits.Set( 37 , this.Ajuste.Config.AuxOutFlags3.AC_EN );
            bits.Set( 38 , this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput );
            bits.Set( 39 , this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput );
            bits.Set( 40 , this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput );
            bits.Set( 41 , this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput );
            bits.Set( 42 , this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput );
            bits.Set( 43 , this.Ajuste.Config.AuxOutFlags3.AC_InvertInput );
            bits.Set( 44 , this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En );
            bits.Set( 45 , this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En );

            // Adjust_Changer_Mode sits at 46 and 47, ahead of the six button inversions at 48 to
            // 53 and the enable flag at 54.
            BitArray aTempo6 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode ) } );
            bits.Set( 46 , aTempo6[ 1 ] );
            bits.Set( 47 , aTempo6[ 0 ] );

            bits.Set( 48 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv );
            bits.Set( 49 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv );
            bits.Set( 50 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv );
            bits.Set( 51 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv );
            bits.Set( 52 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv );
            bits.Set( 53 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv );
            bits.Set( 54 , this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En );
            bits.Set( 55 , this.Ajuste.Config.AuxOutFlags3.PitLimit_En );

            // PitLimit_SwitchMode takes 56 and 57, right after PitLimit_En at 55.
            BitArray aTempo7 = new BitArray( new Int32[ ] { Convert.ToInt16( this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode ) } );
            bits.Set( 56 , aTempo7[ 1 ] );
            bits.Set( 57 , aTempo7[ 0 ] );
            bits.Set( 58 , this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput );
            bits.Set( 59 , this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En );
            bits.Set( 60 , this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput );
            bits.Set( 61 , this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En );
            bits.Set( 62 , this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En );
            bits.Set( 63 , this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput );

            // The 64 positions are converted together, so the resulting bytes depend on the
            // position of every field set above.
            var ba = BitMisc.FromReverseBitArray( bits );

            buffer.Add( ba );

            return buffer;
        }

        #endregion
    }
}
