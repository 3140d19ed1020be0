/*
 * Serializes sections of Ajuste.Config into ByteArray buffers, one method per section, for
 * Converter_148. Flag sections are packed into a BitArray of fixed width (16, 32 or 64 bits), one
 * position per setting. Each finished array goes through BitMisc.FromReverseBitArray before it is
 * appended. Multi-bit enum settings are split so that their most significant bit lands on the
 * lowest position. Tables are written as a fixed number of UInt16 slots whatever their entry
 * count, and alert thresholds are scaled to Int16 values in a fixed order. The methods only read
 * the configuration, so the position of each value, not the call order, makes up the layout.
 */
using System;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {

        /// <summary>
        /// Builds the engine flag buffer as one 64-bit BitArray, passed to
        /// BitMisc.FromReverseBitArray once every position is set. The positions are fixed: moving
        /// a setting to another index changes what every consumer of the buffer reads.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            EngineFlagsType _ptype     = Ajuste.Config.EngineFlags;

            // Every position starts false, so a position that is never assigned stays false.
            // Position 63 is one of these.
            _return_bit = new System.Collections.BitArray(64, false);

            //EngineTypeEnum
            if (_ptype.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                _return_bit.Set(0, false);                                              /* Piston engine */
            else
                _return_bit.Set(0, true);                                               /* Wankel (Rotary engine) */      

            //MainMapEnum_
            if (_ptype.MainMap == EngineFlagsType.MainMapEnum.TPS)
                _return_bit.Set(1, false);                                              /* TPS */      
            else
                _return_bit.Set(1, true);                                               /* Manifold Pressure */

            //TpsIdleMapEnum
            if (_ptype.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                _return_bit.Set(2, false);                                              /* Enabled */
            else
                _return_bit.Set(2, true);                                               /* Disabled */

            //FastMapEnum_
            if (_ptype.FastMap == EngineFlagsType.FastMapEnum.TPS)
                _return_bit.Set(3, false);                                              /* TPS */
            else
                _return_bit.Set(3, true);                                               /* Manifold Pressure */

            //WheelSensor
            System.Collections.BitArray _wheelsensor = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.WheelSensor) });
            // Two-bit field taken from the low bits of the WheelSensor value, high bit first. For
            // example, value 2 (binary 10) gives position 4 true and position 5 false. A value of
            // 4 or more loses its upper bits, because only bits 0 and 1 are read.
            _return_bit.Set(4, _wheelsensor[1]);
            _return_bit.Set(5, _wheelsensor[0]);

            //WheelSensorEdgeEnum
            if (_ptype.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                _return_bit.Set(6, false);                                              /* Rising Edge */
            else
                _return_bit.Set(6, true);                                               /* Falling Edge */

            //CamSensorEnum
            System.Collections.BitArray _camsensor = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.CamSensor) });
            // Three-bit field, high bit first. For example, CamSensor value 5 (binary 101) sets
            // position 7 true, 8 false and 9 true. Only the three low bits are copied.
            _return_bit.Set(7, _camsensor[2]);
            _return_bit.Set(8, _camsensor[1]);
            _return_bit.Set(9, _camsensor[0]);

            //CamSensorEdgeEnum
            if (_ptype.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                _return_bit.Set(10, false);                                               /* Rising Edge */
            else
                _return_bit.Set(10, true);                                              /* Falling Edge */

            // Boolean settings such as Ignition_Enabled are copied straight into their position,
            // with no enum comparison.
            _return_bit.Set(11, _ptype.Ignition_Enabled);

            //WastedSparkEnum
            if (_ptype.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                _return_bit.Set(12, false);
            else
                _return_bit.Set(12, true);

            //CoilEnum
            if (_ptype.Coil == EngineFlagsType.CoilEnum.Single)
                _return_bit.Set(13, false);                                               /* Single coil */
            else
                _return_bit.Set(13, true);                                              /* Separate coils */

            // Distributor is written as given: true sets position 14.
            _return_bit.Set(14, _ptype.Distributor);

            //IgnOutputEdgeEnum
            System.Collections.BitArray _ignedge = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.IgnOutputEdge) });
            // IgnOutputEdge uses three positions, 15 to 17, in the same high-bit-first order as
            // CamSensor.
            _return_bit.Set(15, _ignedge[2]);
            _return_bit.Set(16, _ignedge[1]);
            _return_bit.Set(17, _ignedge[0]);

            // Position 19 is written true on every call, whatever the configuration holds.
            _return_bit.Set(18, _ptype.RpmLoad_Enabled);
            _return_bit.Set(19, true);
            _return_bit.Set(20, _ptype.BankA_Enabled);

            //BankA_ModeEnum
            System.Collections.BitArray _baMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.BankA_Mode) });
            // The bank A mode takes positions 21 to 23. The bank B mode below uses the same
            // pattern at 25 to 27, so both banks share one encoding.
            _return_bit.Set(21, _baMode[2]);
            _return_bit.Set(22, _baMode[1]);
            _return_bit.Set(23, _baMode[0]);

            _return_bit.Set(24, _ptype.BankB_Enabled);

            //BankB_ModeEnum
            System.Collections.BitArray _bbMode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.BankB_Mode) });
            _return_bit.Set(25, _bbMode[2]);
            _return_bit.Set(26, _bbMode[1]);
            _return_bit.Set(27, _bbMode[0]);

            //AngleModeEnum
            System.Collections.BitArray _angleMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.AngleMode) });
            // This field is built from a byte array, so the BitArray has 8 bits instead of 32.
            // Convert.ToByte throws OverflowException for a value outside 0 to 255, while the
            // int-based fields above accept anything up to Int16 range.
            _return_bit.Set(28, _angleMode[1]);
            _return_bit.Set(29, _angleMode[0]);

            // Positions 30 and 31 are always written false, so any BitShift setting has no effect
            // on this buffer.
            _return_bit.Set(30, false); //BitShift_EN
            _return_bit.Set(31, false); //BitShift_UseSensor
            // Start-up and first-pulse switches for banks A and B occupy four consecutive
            // positions, 32 to 35, A before B.
            _return_bit.Set(32, _ptype.StartUpA);
            _return_bit.Set(33, _ptype.StartUpB);
            _return_bit.Set(34, _ptype.FirstPulseA);
            _return_bit.Set(35, _ptype.FirstPulseB);

            //WheelCamSensorCondEnum
            System.Collections.BitArray _wheelcamsensor = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.WheelCamSensorCondMode) });
            // Two-bit field for WheelCamSensorCondMode. For example, value 1 gives position 36
            // false and 37 true.
            _return_bit.Set(36, _wheelcamsensor[1]);
            _return_bit.Set(37, _wheelcamsensor[0]);

            _return_bit.Set(38, _ptype.InjCylTrim_HiMap_Enabled);

            //WheelTypeEnum
            System.Collections.BitArray _wheelType = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.WheelType) });
            // WheelType takes three positions, 39 to 41, high bit first. For example, value 6
            // (binary 110) gives true, true, false.
            _return_bit.Set(39, _wheelType[2]);
            _return_bit.Set(40, _wheelType[1]);
            _return_bit.Set(41, _wheelType[0]);

            _return_bit.Set(42, _ptype.HardCut_Enabled);

            //HardCutModeEnum
            System.Collections.BitArray _hcMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.HardCutMode) });
            // HardCutMode uses two positions, 43 and 44, directly after its enable flag at 42.
            _return_bit.Set(43, _hcMode[1]);
            _return_bit.Set(44, _hcMode[0]);

            // Four independent enable flags, positions 45 to 48, each copied as is.
            _return_bit.Set(45, _ptype.CutOff_Enabled);
            _return_bit.Set(46, _ptype.IgnitionMaxTiming_Enabled);
            _return_bit.Set(47, _ptype.IgnitionMinTiming_Enabled);
            _return_bit.Set(48, _ptype.MSDCut_Enabled);

            //MSDCut_ModeEnum
            System.Collections.BitArray _msdCutType = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.MSDCutType) });
            // MSDCutType uses positions 49 and 50, high bit first, after the MSDCut enable flag at
            // 48.
            _return_bit.Set(49, _msdCutType[1]);
            _return_bit.Set(50, _msdCutType[0]);

            // Per-bank cylinder trim flags and the output pin flag sit at 51 to 53.
            _return_bit.Set(51, _ptype.BankACylinderTrim_EN);
            _return_bit.Set(52, _ptype.BankBCylinderTrim_EN);
            _return_bit.Set(53, _ptype.OutputPins_EN);

            //DwellModeEnum
            System.Collections.BitArray _dwellmode = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.DwellMode) });
            // DwellMode uses positions 54 and 55. For example, value 3 sets both true.
            _return_bit.Set(54, _dwellmode[1]);
            _return_bit.Set(55, _dwellmode[0]);

            // The MAP-based injector trim flags for banks A and B use 56 and 57, followed by
            // VeldeNixBus and VeldeNix_EN at 58 and 59.
            _return_bit.Set(56, _ptype.BankAInjCylinderTrim_MAP_EN);
            _return_bit.Set(57, _ptype.BankBInjCylinderTrim_MAP_EN);
            _return_bit.Set(58, _ptype.VeldeNixBus);
            _return_bit.Set(59, _ptype.VeldeNix_EN);

            //HardCut_ValueModeEnum
            System.Collections.BitArray _hardCutValueMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(_ptype.HardCut_ValueMode) });
            // HardCut_ValueMode uses positions 60 and 61, high bit first.
            _return_bit.Set(60, _hardCutValueMode[1]);
            _return_bit.Set(61, _hardCutValueMode[0]);

            // CamSensor_SyncOnly is the last assigned position, leaving 63 at its initial false.
            _return_bit.Set(62, _ptype.CamSensor_SyncOnly);

            // The whole 64-position array becomes the only content of the returned buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per slot: output, bank and angle
        /// times ten. Exactly INJANGLETABLECAPACITY slots are written when the table holds no more
        /// entries than that.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            // This stays null only when the table is empty. After the loop it refers to the last
            // entry enumerated, which the padding below relies on.
            InjectionAngleItem _item_ref = null;

            // Entries are written in the order the table's Keys enumerate. The key itself is not
            // written; only the item's own Saida is.
            foreach (int _saida in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                _item_ref = Ajuste.Config.InjAngleTable.Table[_saida];
                _return.Add(Convert.ToUInt16(_item_ref.Saida));
                _return.Add(Convert.ToUInt16(_item_ref.Bancada));
                // The angle is scaled to tenths. For example, 35.5 becomes 355. Convert.ToUInt16
                // rounds to the nearest whole number and throws OverflowException for a negative
                // result or one above 65535.
                _return.Add(Convert.ToUInt16((Convert.ToDouble(_item_ref.Angulo) * 10)));
            }

            // The padding slots repeat the last real entry, so unused slots hold a copy of that
            // entry and not zeros. An empty table is padded with zeros.
            for (int _i = 0; _i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; _i++)
            {
                // The loop runs capacity minus count times. When the table already holds capacity
                // entries or more, no padding is added and the output length follows the entry
                // count.
                _return.Add(_item_ref == null ? (UInt16)0 : Convert.ToUInt16(_item_ref.Saida));
                _return.Add(_item_ref == null ? (UInt16)0 : Convert.ToUInt16(_item_ref.Bancada));
                _return.Add(_item_ref == null ? (UInt16)0 : Convert.ToUInt16((Convert.ToDouble(_item_ref.Angulo) * 10)));
            }

            // With no overflow, the length is fixed at capacity times three UInt16 values, however
            // many entries are configured.
            return _return;
        }

        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per slot, output then angle times
        /// ten, padded to IGNANGLETABLECAPACITY slots.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            IgnitionAngleItem _item_ref = null;

            foreach (int _saida in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                _item_ref = Ajuste.Config.IgnAngleTable.Table[_saida];
                _return.Add(Convert.ToUInt16(_item_ref.Saida));
                _return.Add(Convert.ToUInt16(_item_ref.Angulo * 10));
            }

            // Padding follows the same rule as the injection table: repeat the last entry, or
            // write zeros when nothing was enumerated. Here each slot takes two values.
            for (int _i = 0; _i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; _i++)
            {
                // Empty-table case. Both values of the slot are zero, and continue skips the reads
                // of the null reference below.
                if (_item_ref == null) { _return.Add(Convert.ToUInt16(0)); _return.Add(Convert.ToUInt16(0)); continue; }
                _return.Add(Convert.ToUInt16(_item_ref.Saida));
                _return.Add(Convert.ToUInt16(_item_ref.Angulo * 10));
            }

            return _return;
        }

        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per slot: gap teeth, teeth to
        /// the next gap and the threshold times 1000. It is padded to WHEELGAPSETUPTABLECAPACITY
        /// slots.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            WheelGapSetupItem _item_ref = null;

            foreach (int _index in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                _item_ref = Ajuste.Config.WheelGapTable.Table[_index];
                _return.Add(Convert.ToUInt16(_item_ref.GapTeeth));
                _return.Add(Convert.ToUInt16(_item_ref.TeethNextGap));
                // The threshold is scaled to thousandths. For example, 0.75 becomes 750. Anything
                // above 65.535 or below zero makes Convert.ToUInt16 throw OverflowException.
                _return.Add(Convert.ToUInt16(_item_ref.Threshold * 1000));
            }

            for (int _i = 0; _i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; _i++)
            {
                // An empty table gives three zeros per padding slot. Otherwise each slot repeats
                // the last enumerated entry.
                if (_item_ref == null) { _return.Add(Convert.ToUInt16(0)); _return.Add(Convert.ToUInt16(0)); _return.Add(Convert.ToUInt16(0)); continue; }
                _return.Add(Convert.ToUInt16(_item_ref.GapTeeth));
                _return.Add(Convert.ToUInt16(_item_ref.TeethNextGap));
                _return.Add(Convert.ToUInt16(_item_ref.Threshold * 1000));
            }

            return _return;
        }

        /// <summary>
        /// Packs the editor mode choices into a 16-bit array. Each position is false for the
        /// Simples or Auto value and true for any other value of that enum.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            EditionModeFlagsType _ptype = Ajuste.Config.EditionModeFlags;

            // Positions 0 to 13 are assigned. Positions 14 and 15 keep their initial false.
            _return_bit = new System.Collections.BitArray(16, false);

            //InjTableModeEnum
            if (_ptype.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(0, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(0, true);                                               /* Avançado (Advanced)*/

            //IgnTableModeEnum
            if (_ptype.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(1, false);                                             /* Normal Angle */
            else
                _return_bit.Set(1, true);                                               /* Compensated Angle */

            //InjFastInjectEnum
            if (_ptype.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(2, false);                                             /* Information in MAP and Time */
            else
                _return_bit.Set(2, true);                                               /* Information in RPM */

            //InjAngleTableModeEnum
            if (_ptype.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(3, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(3, true);                                               /* Avançado (Advanced) */

            //IgnAngleTableModeEnum
            if (_ptype.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(4, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(4, true);                                               /* Avançado (Advanced) */

            //WheelTypeMode
            if (_ptype.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(5, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(5, true);                                               /* Avançado (Advanced) */

            //DataloggerMode
            if (_ptype.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(6, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(6, true);                                               /* Avançado (Advanced) */

            //InjPinModeEnum
            if (_ptype.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                _return_bit.Set(7, false);                                             /* Automatic */
            else
                _return_bit.Set(7, true);                                               /* By User Coil */

            //IgnPinModeEnum
            if (_ptype.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                _return_bit.Set(8, false);                                             /* Automatic */
            else
                _return_bit.Set(8, true);                                               /* By User Coil */

            //IdleEditionModeEnum
            if (_ptype.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(9, false);                                             /* Convencional (Simple) */
            else
                _return_bit.Set(9, true);                                               /* Avançado (Advanced) */

            //LambdaClosedLoopModeEnum
            if (_ptype.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(10, false);                                            /* Convencional (Simple) */
            else
                _return_bit.Set(10, true);                                              /* Avançado (Advanced) */

            //RpmSettingsModeEnum
            if (_ptype.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(11, false);                                            /* Convencional */
            else
                _return_bit.Set(11, true);                                              /* Avançado (Advanced) */

            //WestgateControlModeEnum
            if (_ptype.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(12, false);                                            /* Convencional */
            else
                _return_bit.Set(12, true);                                              /* Avançado (Advanced) */

            //TractionControlModeEnum
            if (_ptype.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                _return_bit.Set(13, false);                                            /* Convencional */
            else
                _return_bit.Set(13, true);                                              /* Avançado (Advanced) */

            // A single 16-position array is converted and appended as the whole buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Packs the launch control settings into 16 positions, and all 16 are assigned.
        /// Enum-backed positions are true only for the one named value they are compared against.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            LaunchControlFlagsType _ptype = Ajuste.Config.LaunchControlFlags;

            // Width 16 exactly matches the highest assigned position plus one. Adding a flag means
            // widening this array.
            _return_bit = new System.Collections.BitArray(16, false);

            //TwoStepEnabled 
            _return_bit.Set(0, _ptype.TwoStepEnabled);                                  /* Two Step Enabled */

            //TwoStepEnabledOnStop
            _return_bit.Set(1, _ptype.TwoStepEnabledOnStop);                             /* Two Step On Stop Enabled */

            //TwoStepUseTPS 
            _return_bit.Set(2, _ptype.TwoStepUseTPS);                                   /* Two Step Use TPS */

            //BurnoutEnabled 
            _return_bit.Set(3, _ptype.BurnoutEnabled);                                     /* Burnout Enabled */

            //BurnoutRPMDisable 
            _return_bit.Set(4, _ptype.BurnoutRPMDisable);                                  /* Burnout RPM Disable */

            //ThreeStepEnabled 
            _return_bit.Set(5, _ptype.ThreeStepEnabled);                                   /* Three Step Enabled */

            //TwoStepRetardAdvancedMode
            _return_bit.Set(6, _ptype.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);  /* Two Step Retard Advanced Mode */

            //TwoSensorRef
            _return_bit.Set(7, _ptype.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);  /* Two Sensor Reference */

            //TwoStepSpeedReference
            _return_bit.Set(8, _ptype.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);  /* Two Step Speed Reference */

            //ThreeStepRetardAdvancedMode
            _return_bit.Set(9, _ptype.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);  /* Three Step Retard Advanced Mode*/

            //ThreeStepInputModeEnum
            _return_bit.Set(10, _ptype.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico); /* Three Step Input Mode */

            //ThreeStepUseTPS 
            _return_bit.Set(11, _ptype.ThreeStepUseTPS);  /* Three Step Use TPS */

            //BurnoutRetardAdvancedMode
            _return_bit.Set(12, _ptype.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);  /* Burnout Retard Advanced Mode*/

            //TwoStepInputModeEnum
            System.Collections.BitArray _launchinput = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.TwoStepInputMode) });
            // TwoStepInputMode takes positions 13 and 14, high bit first. For example, value 2
            // gives true then false. Values of 4 or more lose their upper bits.
            _return_bit.Set(13, _launchinput[1]);                                                   /* Two Step Input Mode */
            _return_bit.Set(14, _launchinput[0]);

            //TwoStepLockTimeEN
            _return_bit.Set(15, _ptype.TwoStepLockTimeEN);                                    /* Two Step Lock Time EN */

            // Appends the converted 16 positions as the only content of the buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Packs the TPS, pedal and throttle body settings into a 32-bit array. Positions 0 to 19
        /// are assigned, and 20 to 31 stay false.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            ThrottleEtcFlagsType _ptype = Ajuste.Config.ThrottleEtcFlags;

            _return_bit = new System.Collections.BitArray(32, false);

            //TpsType 
            System.Collections.BitArray _tpstype = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.TpsType) });
            // TpsType uses positions 0 and 1, high bit first. For example, value 1 gives false
            // then true.
            _return_bit.Set(0, _tpstype[1]);                                    /* TPS Turn On/Off */
            _return_bit.Set(1, _tpstype[0]);                                    /* TPS Configurable */

            //TpsSensitivity
            System.Collections.BitArray _throttlespeed = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.ThrottleSpeed) });
            // ThrottleSpeed takes three positions, 2 to 4. For example, value 4 (binary 100) sets
            // only position 2.
            _return_bit.Set(2, _throttlespeed[2]);                              /* Slow */
            _return_bit.Set(3, _throttlespeed[1]);                              /* Medium */
            _return_bit.Set(4, _throttlespeed[0]);                              /* Fast */

            //PedalMode
            System.Collections.BitArray _pedalmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.PedalMode) });
            // PedalMode uses positions 5 and 6, high bit first.
            _return_bit.Set(5, _pedalmode[1]);                                  /* Mode 2 */
            _return_bit.Set(6, _pedalmode[0]);                                  /* Mode 1 */

            //PedalCalibrated 
            _return_bit.Set(7, _ptype.PedalCalibrated);                         /* Pedal Calibrated */

            //PedalType
            System.Collections.BitArray _pedaltype = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.PedalType) });
            // PedalType uses positions 8 and 9, after the calibration flag at 7.
            _return_bit.Set(8, _pedaltype[1]);                                  /* Hall Effect */
            _return_bit.Set(9, _pedaltype[0]);                                  /* Other */

            //Throttle_1_Type
            System.Collections.BitArray _th1type = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.Throttle_1_Type) });
            // Throttle_1_Type takes positions 10 to 12, high bit first. Throttle_2_Type uses the
            // same encoding at 17 to 19.
            _return_bit.Set(10, _th1type[2]);                                   /* Unused */
            _return_bit.Set(11, _th1type[1]);                                   /* Electronic */
            _return_bit.Set(12, _th1type[0]);                                   /* Relay */

            //Throttle_1_Calibrated
            _return_bit.Set(13, _ptype.Throttle_1_Calibrated);                  /* Throttle 1 Calibrated */
            // Calibration and motor wiring polarity flags for both throttle bodies, positions 13
            // to 16, body 1 before body 2.
            _return_bit.Set(14, _ptype.Throttle_2_Calibrated);                   /* Throttle 2 Calibrated */
            _return_bit.Set(15, _ptype.Motor_1_WireInverted);                   /* Inverted Polarity */
            _return_bit.Set(16, _ptype.Motor_2_WireInverted);                   /* Inverted Polarity */

            //Throttle_2_Type
            System.Collections.BitArray _th2type = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.Throttle_2_Type) });
            // Throttle_2_Type is encoded after the wiring flags, not beside Throttle_1_Type. Its
            // positions, 17 to 19, are fixed by this order.
            _return_bit.Set(17, _th2type[2]);                                   /* Unused */
            _return_bit.Set(18, _th2type[1]);                                   /* Electronic */
            _return_bit.Set(19, _th2type[0]);                                   /* Relay */

            // The 32-position array is converted and appended as the whole buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Packs the idle control settings into a 16-bit array. Positions 0 to 11 are assigned, and
        /// 12 to 15 stay false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            IdleFlagsType _ptype = Ajuste.Config.IdleFlags;

            _return_bit = new System.Collections.BitArray(16, false);

            //IdleEnabled 
            _return_bit.Set(0, _ptype.IdleEnabled);                                                  /* Enable idle control */

            //ActuatorType 
            System.Collections.BitArray _actuatortype = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.ActuatorType) });
            // ActuatorType takes positions 1 to 3, high bit first. For example, value 3 (binary
            // 011) gives false, true, true.
            _return_bit.Set(1, _actuatortype[2]);                                                    /* ON/OFF Valve */
            _return_bit.Set(2, _actuatortype[1]);                                                    /* Stepper Motor */
            _return_bit.Set(3, _actuatortype[0]);                                                    /* Electronic Throtle */

            //ActuatorAutomatic 
            _return_bit.Set(4, _ptype.ActuatorAutomatic);                                            /* Automatic target detection */

            //StepMotorType 
            System.Collections.BitArray _stepmotortype = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.StepMotorType) });
            // StepMotorType takes positions 5 to 7 with the same three-bit encoding.
            _return_bit.Set(5, _stepmotortype[2]);                                                    /* P4 proportional control */
            _return_bit.Set(6, _stepmotortype[1]);                                                    /* Continuous */
            _return_bit.Set(7, _stepmotortype[0]);                                                    /* Step by step */

            //OpenTps_EN
            _return_bit.Set(8, _ptype.OpenTps_EN);                                                   /* Open TPS EN */

            // Correction enable flags for the two Eletro outputs and for AC occupy 9 to 11, in
            // that order.
            _return_bit.Set(9, _ptype.Eletro1Correction_EN);                                                   /* Eletro 1 Correction EN */
            _return_bit.Set(10, _ptype.Eletro2Correction_EN);                                                   /* Eletro 2 Correction EN */
            _return_bit.Set(11, _ptype.ACCorrection_EN);                                                   /* AC Correction EN */

            // Appends the converted 16 positions as the only content of the buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Packs the auxiliary output settings into a 64-bit array, and all 64 positions are
        /// assigned. A new flag therefore needs a wider array, and with it a longer buffer.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();
            System.Collections.BitArray _return_bit;
            AuxOutFlagsType _ptype = Ajuste.Config.AuxOutFlags;

            // Width 64 is fully used, up to GearDetectionPulseMode at position 63.
            _return_bit = new System.Collections.BitArray(64, false);

            //EletroMode_1
            System.Collections.BitArray _electromode_1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.EletroMode_1) });
            // EletroMode_1 uses positions 0 and 1, high bit first. The second Eletro output
            // repeats this group four positions later.
            _return_bit.Set(0, _electromode_1[1]);                                    /* Canister */
            _return_bit.Set(1, _electromode_1[0]);                                    /* Eletro-Fan */

            //EletroAcEN_1
            _return_bit.Set(2, _ptype.EletroAcEN_1);

            //EletroTempEN_1
            _return_bit.Set(3, _ptype.EletroTempEN_1);


            //EletroMode_2
            System.Collections.BitArray _electromode_2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.EletroMode_2) });
            // The second Eletro output uses positions 4 to 7 in the same order as the first: mode,
            // AC enable, temperature enable.
            _return_bit.Set(4, _electromode_2[1]);                                    /* Canister */
            _return_bit.Set(5, _electromode_2[0]);                                    /* Eletro-Fan */

            //EletroAcEN_2
            _return_bit.Set(6, _ptype.EletroAcEN_2);

            //EletroTempEN_2
            _return_bit.Set(7, _ptype.EletroTempEN_2);


            //FuelPumpMode 
            System.Collections.BitArray _fuelpumpmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.FuelPumpMode) });
            // FuelPumpMode uses positions 8 and 9, high bit first.
            _return_bit.Set(8, _fuelpumpmode[1]);                                    /* Pre-Starter */
            _return_bit.Set(9, _fuelpumpmode[0]);                                    /* Normal */

            //ShiftOutputEN
            _return_bit.Set(10, _ptype.ShiftOutputEN);

            //AC_Actuation 
            System.Collections.BitArray _ac_act = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.AC_Actuation) });
            // AC_Actuation uses positions 11 and 12. The three AC switch-off conditions follow at
            // 13 to 15.
            _return_bit.Set(11, _ac_act[1]);                                    /* Signal Input */
            _return_bit.Set(12, _ac_act[0]);                                    /* Button Action */


            //AC_DesligarAbaixoDe
            _return_bit.Set(13, _ptype.AC_DesligarAbaixoDe);
            //AC_DesligarAcimaDe
            _return_bit.Set(14, _ptype.AC_DesligarAcimaDe);
            //AC_DesligarTPSAcimaDe
            _return_bit.Set(15, _ptype.AC_DesligarTPSAcimaDe);

            //VTEC_AcionarAbaixoDe
            _return_bit.Set(16, _ptype.VTEC_AcionarAbaixoDe);
            //VTEC_AcionarAcimaDe
            _return_bit.Set(17, _ptype.VTEC_AcionarAcimaDe);

            //BOOST_Mode
            System.Collections.BitArray _boostmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.BOOST_Mode) });
            // BOOST_Mode takes positions 18 to 20, high bit first. Its output signal is true only
            // for the Invertida value.
            _return_bit.Set(18, _boostmode[2]);                                    /* Simple Pulsing */
            _return_bit.Set(19, _boostmode[1]);                                    /* Active Stage */
            _return_bit.Set(20, _boostmode[0]);                                    /* Auto Gain Control */

            //BOOST_SaidaProgressiva
            _return_bit.Set(21, _ptype.BOOST_SaidaProgressiva);
            //BOOST_SinalSaida
            _return_bit.Set(22, _ptype.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //LaunchRevLimiter_EN
            _return_bit.Set(23, _ptype.LaunchRevLimiter_EN);

            //LaunchRevLimiter_Mode
            _return_bit.Set(24, _ptype.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            //NITRO_Mode
            System.Collections.BitArray _nitromode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.NITRO_Mode) });
            // NITRO_Mode uses the same three-bit encoding at 25 to 27. Its progressive-output and
            // inverted-signal flags follow at 28 and 29, mirroring the boost group.
            _return_bit.Set(25, _nitromode[2]);                                    /* Simple Pulsing */
            _return_bit.Set(26, _nitromode[1]);                                    /* Active Stage */
            _return_bit.Set(27, _nitromode[0]);                                    /* Auto Gain Control */

            //NITRO_SaidaProgressiva
            _return_bit.Set(28, _ptype.NITRO_SaidaProgressiva);
            //NITRO_SinalSaida
            _return_bit.Set(29, _ptype.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //NITRO_TempEN
            _return_bit.Set(30, _ptype.NITRO_TempEN);

            //MapOut_EN
            _return_bit.Set(31, _ptype.MapOut_EN);

            //AuxOutIdleStartUp_ON
            _return_bit.Set(32, _ptype.AuxOutIdleStartUp_ON);
            //AuxOutIdleTemperature_ON
            _return_bit.Set(33, _ptype.AuxOutIdleTemperature_ON);
            //AuxOutIdleRPM_ON
            _return_bit.Set(34, _ptype.AuxOutIdleRPM_ON);

            //BOOST_IncreaseButton_EN
            _return_bit.Set(35, _ptype.BOOST_IncreaseButton_EN);

            // TimeBased_EN's
            _return_bit.Set(36, _ptype.TimeBasedRetard_EN);
            // The time-based retard and enrich flags take positions 36 and 37, retard first.
            _return_bit.Set(37, _ptype.TimeBasedEnrich_EN);

            //GearBasedRetard_EN
            _return_bit.Set(38, _ptype.GearBasedRetard_EN);
            //GearChangeRetard_EN
            _return_bit.Set(39, _ptype.GearChangeRetard_EN);

            //GearDetectionModeEnum
            System.Collections.BitArray _geardetmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.GearDetectionMode) });
            // GearDetectionMode takes positions 40 to 42, high bit first. For example, value 2
            // gives false, true, false.
            _return_bit.Set(40, _geardetmode[2]);                                    /* Accelerometer */
            _return_bit.Set(41, _geardetmode[1]);                                    /* Drive Shaft */
            _return_bit.Set(42, _geardetmode[0]);                                    /* Combustion Pulse */


            //CrankShaftTimeBasedRetard_EN
            _return_bit.Set(43, _ptype.CrankShaftTimeBasedRetard_EN);

            // DriveShaftTimeBased_EN's
            _return_bit.Set(44, _ptype.DriveShaftTimeBasedRetard_EN);
            // The drive shaft retard and rev limiter enable flags take 44 and 45. Their two-bit
            // modes follow at 46 to 49, in the same retard-then-limiter order.
            _return_bit.Set(45, _ptype.DriveShaftTimeBasedRevLimiter_EN);

            //DriveShaftTimeBasedRetardMode
            System.Collections.BitArray _driveshaftretardmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.DriveShaftTimeBasedRetardMode) });
            // DriveShaftTimeBasedRetardMode uses positions 46 and 47, high bit first.
            _return_bit.Set(46, _driveshaftretardmode[1]);                                    /* DriveShaft */
            _return_bit.Set(47, _driveshaftretardmode[0]);                                    /* RPM */

            //DriveShaftTimeBasedRevLimiterMode
            System.Collections.BitArray _driveshaftrevmode = new System.Collections.BitArray(new int[] { Convert.ToInt16(_ptype.DriveShaftTimeBasedRevLimiterMode) });
            // DriveShaftTimeBasedRevLimiterMode uses positions 48 and 49, high bit first.
            _return_bit.Set(48, _driveshaftrevmode[1]);                                    /* DriveShaft */
            _return_bit.Set(49, _driveshaftrevmode[0]);                                    /* RPM */

            //GearBasedEnrich_EN
            _return_bit.Set(50, _ptype.GearBasedEnrich_EN);

            //GearDetection_EN
            _return_bit.Set(51, _ptype.GearDetection_EN);

            //GearChangeOutMode
            _return_bit.Set(52, _ptype.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            //GearChangeOutFirstChangeTime_EN
            _return_bit.Set(53, _ptype.GearChangeOutFirstChangeTime_EN);

            //GearChangeRetardUseTPS_EN
            _return_bit.Set(54, _ptype.GearChangeRetardUseTPS_EN);

            //LambdaClosedLoop_EN
            _return_bit.Set(55, _ptype.LambdaClosedLoop_EN);

            //LambdaClosedLoopRpmInf_EN
            _return_bit.Set(56, _ptype.LambdaClosedLoopRpmInf_EN);

            //LambdaClosedLoopRpmSup_EN
            _return_bit.Set(57, _ptype.LambdaClosedLoopRpmSup_EN);

            //ShiftAlert_EN
            _return_bit.Set(58, _ptype.ShiftAlert_EN);

            //ShiftAlertMode
            _return_bit.Set(59, _ptype.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);

            //ShiftAlertDisp_EN
            _return_bit.Set(60, _ptype.ShiftAlertDisp_EN);

            //ShiftAlertOut_EN
            _return_bit.Set(61, _ptype.ShiftAlertOut_EN);

            //LambdaClosedLoopOnCut_EN
            _return_bit.Set(62, _ptype.LambdaClosedLoopOnCut_EN);

            //GearDetectionPulseMode
            _return_bit.Set(63, _ptype.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // Appends all 64 converted positions as the only content of the buffer.
            _return.Add(BitMisc.FromReverseBitArray(_return_bit));

            return _return;
        }

        /// <summary>
        /// Builds the alert buffer: two flag buffers, then eleven scaled Int16 thresholds, then a
        /// final zero, always in this order.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray _return = new ByteArray();

            // The enabled-flags buffer comes first and the actions buffer second. Whatever they
            // contain shifts every threshold that follows.
            _return.Add(AlertEnabledFlags_GetBuffer());
            _return.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM is written unscaled. A value above 32767 makes Convert.ToInt16 throw
            // OverflowException.
            _return.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales to tenths. For example, 85.5 percent becomes 855.
            // Convert.ToInt16 rounds to the nearest value, so a small division error such as
            // 854.9999 still gives 855.
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1)));

            // The pressure is scaled to thousandths by dividing by 0.001. For example, 2.5 becomes
            // 2500. Any pressure above 32.767 exceeds Int16 and throws.
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001)));
            _return.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            // The five limits are written in a fixed order: excess MAP, high oil, low oil and low
            // fuel pressure in thousandths, then engine temperature in tenths.
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001)));
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighOilPress / 0.001)));
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowOilPress / 0.001)));
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.LowFuelPress / 0.001)));
            // The temperature is scaled to tenths. For example, 105.3 becomes 1053. The Int16
            // limit caps it at 3276.7.
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1)));

            // The differential fuel pressure and its allowed error are both in thousandths,
            // pressure first.
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001)));
            _return.Add(Convert.ToInt16((Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001)));

            // A trailing zero closes the buffer after the thresholds.
            _return.Add(Convert.ToInt16(0));    //Nothing

            // The buffer length depends on the two flag buffers plus twelve Int16 values.
            return _return;
        }
    }
}
