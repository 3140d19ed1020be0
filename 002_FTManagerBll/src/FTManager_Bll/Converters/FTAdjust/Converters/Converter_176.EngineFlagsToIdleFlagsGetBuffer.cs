/*
 * Packs groups of settings from Ajuste.Config into byte buffers. Each method reads one settings
 * group and builds a fresh ByteArray from it, so they share no state other than that read-only
 * configuration. No method depends on another having run first. The flag methods set boolean and
 * enum settings at fixed positions in a zero-filled BitArray, then turn it into bytes with
 * BitMisc.FromReverseBitArray. The table methods write each row as 16-bit values, scaling
 * fractional values to integers. They then pad the output to the table's fixed capacity by
 * repeating the last row.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {
        #region Propreties
        #endregion
        #region Buffer

        /// <summary>
        /// Builds the 64-position engine flag word, position 0 first. Two-way enum settings become
        /// one bit that is 0 only for the named value, and any other value gives 1. Boolean
        /// settings are copied as they are. Multi-bit enum fields are split into their binary
        /// digits, with the most significant digit at the lowest position of the field.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All positions start false, so a position that no statement sets is written as 0.
            BitArray bits = new BitArray(64, false);

            // Only Pistao gives 0 here. Every other EngineTypeEnum value, including any added
            // later, gives 1. The five checks that follow work the same way.
            if(Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if(Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if(Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if(Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            // A BitArray built from an int puts bit i of the value at index i, with the least
            // significant bit at index 0. Reading index 1 before index 0 puts the high digit
            // first. For example, WheelSensor = 2 (binary 10) sets position 4 true and position 5
            // false. A value of 4 would set both false, because bit 2 is never read.
            BitArray wheelSensor = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bits.Set(4, wheelSensor[1]);
            bits.Set(5, wheelSensor[0]);

            if(Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // Three-bit field, high digit first. For example, CamSensor = 5 (binary 101) sets
            // position 7 true, position 8 false and position 9 true. Values of 8 or more lose
            // their upper bits.
            BitArray camSensor = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, camSensor[2]);
            bits.Set(8, camSensor[1]);
            bits.Set(9, camSensor[0]);

            if(Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            // Plain boolean settings such as this one go straight to their position, with true
            // written as 1.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if(Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if(Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Same three-digit split as CamSensor, high digit at position 15. For example,
            // IgnOutputEdge = 6 (binary 110) gives positions 15, 16 and 17 the values true, true,
            // false.
            BitArray ignOutputEdge = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, ignOutputEdge[2]);
            bits.Set(16, ignOutputEdge[1]);
            bits.Set(17, ignOutputEdge[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is set to 1 no matter what the configuration holds.
            bits.Set(19, true);
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // The bank A and bank B modes use the same three-digit layout. Each is preceded by its
            // own enable bit, at positions 20 and 24.
            BitArray bankA_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bankA_Mode[2]);
            bits.Set(22, bankA_Mode[1]);
            bits.Set(23, bankA_Mode[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bankB_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bankB_Mode[2]);
            bits.Set(26, bankB_Mode[1]);
            bits.Set(27, bankB_Mode[0]);

            // From here on, fields are narrowed with Convert.ToByte instead of Convert.ToInt16. A
            // value above 255 or below 0 throws OverflowException rather than being truncated.
            // Only digits 1 and 0 are kept, high first.
            BitArray angleMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, angleMode[1]);
            bits.Set(29, angleMode[0]);

            // Positions 30 and 31 are not driven by any setting. These calls restate the zero that
            // the constructor already put there.
            bits.Set(30, false);
            bits.Set(31, false);

            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            BitArray wheelCamSensorCondMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, wheelCamSensorCondMode[1]);
            bits.Set(37, wheelCamSensorCondMode[0]);

            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-digit wheel type, high digit at position 39. For example, WheelType = 3
            // (binary 011) gives false, true, true at positions 39, 40 and 41.
            BitArray wheelType = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, wheelType[2]);
            bits.Set(40, wheelType[1]);
            bits.Set(41, wheelType[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray hardCutMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, hardCutMode[1]);
            bits.Set(44, hardCutMode[0]);

            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray msdCut = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, msdCut[1]);
            bits.Set(50, msdCut[0]);

            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray dwellMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, dwellMode[1]);
            bits.Set(55, dwellMode[0]);

            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray hardCutValueMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, hardCutValueMode[1]);
            bits.Set(61, hardCutValueMode[0]);
            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Position 63 is 1 only when the decoder mode is Multiplos. Every other mode gives 0.
            bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The byte order and the bit order within each byte are decided by
            // BitMisc.FromReverseBitArray. The returned buffer holds exactly the bytes it
            // produces.
            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }

        /// <summary>
        /// Builds a second engine flag word of 16 positions. Only positions 0 to 6 are filled from
        /// settings, so positions 7 to 15 are always 0.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            bits.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            bits.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // Two-digit field, high digit first. For example, HardCut_CustomIgnMode = 1 sets
            // position 3 false and position 4 true. The RPM option below uses the same layout at
            // positions 5 and 6.
            BitArray hardCutMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            bits.Set(3, hardCutMode[1]);
            bits.Set(4, hardCutMode[0]);

            BitArray hardCutRPMOption = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            bits.Set(5, hardCutRPMOption[1]);
            bits.Set(6, hardCutRPMOption[0]);

            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }

        /// <summary>
        /// Builds a 64-position auxiliary-output flag word from AuxOutFlags7. The last setting goes
        /// to position 56, so positions 57 to 63 are always 0.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(64, false);

            // Four-digit field, high digit at position 0. For example, Nitro1_Mode = 9 (binary
            // 1001) sets positions 0 and 3 true and positions 1 and 2 false. Values of 16 or more
            // lose their upper bits.
            BitArray nitro1Mode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            bits.Set(0, nitro1Mode[3]);
            bits.Set(1, nitro1Mode[2]);
            bits.Set(2, nitro1Mode[1]);
            bits.Set(3, nitro1Mode[0]);

            bits.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            bits.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            bits.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            // Only the lowest binary digit of this mode is kept. A value of 2 therefore writes 0
            // at position 7, the same as a value of 0.
            BitArray bracket_PreStagingOut_Mode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            bits.Set(7, bracket_PreStagingOut_Mode[0]);

            // Three-digit field at positions 8 to 10, high digit first. For example, a value of 4
            // sets only position 8.
            BitArray bracket_PreStagingOut_EnableMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            bits.Set(8, bracket_PreStagingOut_EnableMode[2]);
            bits.Set(9, bracket_PreStagingOut_EnableMode[1]);
            bits.Set(10, bracket_PreStagingOut_EnableMode[0]);

            bits.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            bits.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            bits.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            bits.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            bits.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            bits.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            bits.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            bits.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            bits.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            bits.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            // As with the pre-staging mode, only bit 0 of the speed source reaches position 24.
            // Any even value writes 0.
            BitArray gearDetect_SpdSrc = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            bits.Set(24, gearDetect_SpdSrc[0]);

            bits.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            bits.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            bits.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            bits.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            // The lockup ON and OFF enable modes are two-digit fields at positions 32–33 and
            // 34–35. For example, a value of 2 sets the first position of the pair and clears the
            // second.
            BitArray lockup_ON_EnableMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            bits.Set(32, lockup_ON_EnableMode[1]);
            bits.Set(33, lockup_ON_EnableMode[0]);

            BitArray lockup_OFF_EnableMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            bits.Set(34, lockup_OFF_EnableMode[1]);
            bits.Set(35, lockup_OFF_EnableMode[0]);

            bits.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            bits.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            bits.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            bits.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            bits.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            bits.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            bits.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            // Two-digit step motor model at positions 44 and 45. For example, a value of 3 sets
            // both positions.
            BitArray stepMotorModel = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            bits.Set(44, stepMotorModel[1]);
            bits.Set(45, stepMotorModel[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
            bits.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
            bits.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
            bits.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            bits.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            bits.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            // Two-digit vehicle mode at positions 54 and 55, high digit first.
            BitArray vehicleMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            bits.Set(54, vehicleMode[1]);
            bits.Set(55, vehicleMode[0]);

            bits.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }
        /// <summary>
        /// Writes the injection angle table as rows of three 16-bit values: Saida, Bancada and the
        /// angle times ten. For example, an angle of 15.5 is written as 155. Rows follow the
        /// enumeration order of Table.Keys.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Declared outside the loop so that, after it, item still holds the last row written.
            // The padding loop below needs that row. It stays null only when the table is empty.
            InjectionAngleItem item = null;
            foreach(int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // Convert.ToUInt16 rounds a fractional product to the nearest integer rather than
                // truncating. A negative angle or a scaled value above 65535 throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Each padding row repeats the last row read in the loop above, so the unit always
            // gets INJANGLETABLECAPACITY rows. If the table is empty, the padding rows are written
            // as zeros. If the table holds more rows
            // than the capacity, the loop runs zero times and the buffer is longer than the fixed
            // layout.
            for(int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                if(item == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Writes the ignition angle table as rows of two 16-bit values: Saida and the angle times
        /// ten. For example, an angle of 22.5 is written as 225. A negative angle or a scaled
        /// result above 65535 throws OverflowException.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Keeps the last row read so the padding loop below can copy it.
            IgnitionAngleItem item = null;
            foreach(int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // The padding rule is the same as for the injection angle table: the last read row is
            // copied until IGNANGLETABLECAPACITY rows are written. An empty table gets padding
            // rows of zeros.
            for(int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                if(item == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Writes the wheel gap setup table as rows of three 16-bit values: GapTeeth, TeethNextGap
        /// and Threshold times 1000. For example, a threshold of 0.25 is written as 250. A
        /// threshold above 65.535 or below zero makes the conversion throw OverflowException.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Keeps the last row read for the padding loop below.
            WheelGapSetupItem item = null;
            foreach(int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // The last gap row is repeated until WHEELGAPSETUPTABLECAPACITY rows are written. An
            // empty table gets padding rows of zeros.
            for(int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                if(item == null)
                {
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    buffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Builds a 16-position word with one bit per editing-mode setting. Each bit is 0 for the
        /// simple or automatic choice and 1 for any other value, and every position from 0 to 15 is
        /// filled.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            if(Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false); /* InjTableMode */
            else
                bits.Set(0, true); /* InjTableMode */

            if(Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false); /* IgnTableMode */
            else
                bits.Set(1, true); /* IgnTableMode */

            if(Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false); /* InjFastInject */
            else
                bits.Set(2, true); /* InjFastInject */

            if(Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false); /* InjAngleTableMode */
            else
                bits.Set(3, true); /* InjAngleTableMode */

            if(Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false); /* IgnAngleTableMode */
            else
                bits.Set(4, true); /* IgnAngleTableMode */

            if(Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false); /* WheelTypeMode */
            else
                bits.Set(5, true); /* WheelTypeMode */

            if(Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false); /* DataloggerMode */
            else
                bits.Set(6, true); /* DataloggerMode */

            // The two pin-mode bits compare against PinModeEnum.Auto rather than
            // EditionModeEnum.Simples. Any value other than Auto still gives 1.
            if(Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false); /* InjPinMode */
            else
                bits.Set(7, true); /* InjPinMode */

            if(Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false); /* IgnPinMode */
            else
                bits.Set(8, true); /* IgnPinMode */

            if(Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false); /* IdleEditionMode */
            else
                bits.Set(9, true); /* IdleEditionMode */

            if(Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false); /* LambdaClosedLoopMode */
            else
                bits.Set(10, true); /* LambdaClosedLoopMode */

            if(Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false); /* RpmSettingsMode */
            else
                bits.Set(11, true); /* RpmSettingsMode */

            if(Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false); /* WestgateControlMode */
            else
                bits.Set(12, true); /* WestgateControlMode */

            if(Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false); /* TractionControlMode */
            else
                bits.Set(13, true); /* TractionControlMode */

            if(Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(14, false); /* WestgateControl2Mode */
            else
                bits.Set(14, true); /* WestgateControl2Mode */

            if(Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(15, false); /* EGate_ControlMode */
            else
                bits.Set(15, true); /* EGate_ControlMode */

            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-position launch control flag word, with every position from 0 to 15
        /// filled. Unlike the engine and editing-mode words, the enum checks here write 1 when the
        /// setting equals the named value and 0 otherwise.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Only Avancado gives 1. Every other LaunchAdvancedModeEnum value gives 0, and the
            // three-step and burnout retard modes at positions 9 and 12 follow the same rule.
            if(Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(6, true); /*TwoStepRetardAdvancedMode*/
            else
                bits.Set(6, false);

            if(Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                bits.Set(7, true);
            else
                bits.Set(7, false);

            // Position 8 is 1 only for Roda_Traseira. Any other speed reference writes 0.
            if(Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference== LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                bits.Set(8, true);
            else
                bits.Set(8, false);

            if(Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(9, true);
            else
                bits.Set(9, false);

            // Position 10 is 1 only when the three-step input mode is Automatico.
            if(Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                bits.Set(10, true);
            else
                bits.Set(10, false);

            bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if(Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode== LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                bits.Set(12, true);
            else
                bits.Set(12, false);

            // Two-digit input mode at positions 13 and 14, high digit first. For example,
            // TwoStepInputMode = 2 sets position 13 true and position 14 false.
            BitArray twoSepInputMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            bits.Set(13, twoSepInputMode[1]);
            bits.Set(14, twoSepInputMode[0]);

            bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }

        /// <summary>
        /// Builds a 32-position throttle flag word. Positions 25 to 31 are never set, so they are
        /// always 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(32, false);

            // Two-digit TPS type at positions 0 and 1, high digit first. Values of 4 or more lose
            // their upper bits.
            BitArray tpsType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            bits.Set(0, tpsType[1]);
            bits.Set(1, tpsType[0]);

            // Three-digit throttle speed at positions 2 to 4. For example, ThrottleSpeed = 5
            // (binary 101) sets positions 2 and 4 and clears position 3.
            BitArray throttleSpeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            bits.Set(2, throttleSpeed[2]);
            bits.Set(3, throttleSpeed[1]);
            bits.Set(4, throttleSpeed[0]);

            // Positions 5 and 6 are always 0 and are not tied to any setting.
            bits.Set(5, false);
            bits.Set(6, false);

            bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray pedalType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            bits.Set(8, pedalType[1]);
            bits.Set(9, pedalType[0]);

            // The two throttle types and the pedal mode are three-digit fields at positions 10–12,
            // 17–19 and 20–22, each high digit first.
            BitArray throttle1Type = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            bits.Set(10, throttle1Type[2]);
            bits.Set(11, throttle1Type[1]);
            bits.Set(12, throttle1Type[0]);
            bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray throttle2Type = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            bits.Set(17, throttle2Type[2]);
            bits.Set(18, throttle2Type[1]);
            bits.Set(19, throttle2Type[0]);

            BitArray pedalMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            bits.Set(20, pedalMode[2]);
            bits.Set(21, pedalMode[1]);
            bits.Set(22, pedalMode[0]);

            // Two-digit throttle input mode in positions 23 and 24, the last positions set in this
            // word.
            BitArray throttleInputMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode) });
            bits.Set(23, throttleInputMode[1]);
            bits.Set(24, throttleInputMode[0]);

            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-position idle flag word. The last setting goes to position 14, so position
        /// 15 is always 0.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            // Three-digit actuator type at positions 1 to 3, high digit first. For example,
            // ActuatorType = 2 (binary 010) sets only position 2.
            BitArray actuatorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            bits.Set(1, actuatorType[2]);
            bits.Set(2, actuatorType[1]);
            bits.Set(3, actuatorType[0]);

            bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // Three-digit step motor type at positions 5 to 7, same layout as the actuator type.
            // Values of 8 or more lose their upper bits.
            BitArray stepMotorType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            bits.Set(5, stepMotorType[2]);
            bits.Set(6, stepMotorType[1]);
            bits.Set(7, stepMotorType[0]);

            bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            // As in the other flag builders, FromReverseBitArray decides how the 16 positions map
            // onto bytes.
            byte[] bufferBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bufferBits);

            return buffer;
        }
        #endregion
    }
}
