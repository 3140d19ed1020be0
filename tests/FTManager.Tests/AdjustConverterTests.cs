/*
 * Checks the adjust converters by a round trip through AdjustConverter. One converter writes a
 * model, filled with defaults and seeded random values, into one byte buffer per RAM block. A
 * fresh converter of the same version loads each buffer, and the bytes it writes back must match.
 * Tune and Shuffle build that model, which comes out the same for a given seed. The tests also
 * check chosen settings read back per version, the errors for unknown versions and short buffers,
 * repeated column breakpoints and emptied angle tables.
 */
#nullable disable
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using Xunit;

namespace FTManager.Tests
{
    // Adjust converters of versions 126 to 185, through AdjustConverter.
    public class AdjustConverterTests
    {
        /// <summary>
        /// Gives every whole number from first to last, both ends included, as one theory case
        /// each, so (126, 185) yields 60 cases.
        /// </summary>
        public static TheoryData<int> Versions(int first, int last)
        {
            var d = new TheoryData<int>();
            for (int v = first; v <= last; v++) d.Add(v);
            return d;
        }

        // Defaults, then bools, enum members, small numbers and table cells set at random all through the model,
        // angle and gap tables filled, and the settings checked after the round trip set off their defaults.
        static Adjust Tune(int seed)
        {
            var a = new Adjust();
            a.GenerateDefaultValues();
            // The round-trip test seeds with the version, so each version gets its own model and a
            // rerun of that version gets the same one.
            var rnd = new Random(seed);
            Shuffle(a, rnd, 0);
            a.Datalogger.ChannelCount = a.Datalogger.Channels.Count;   // the log block writes the count, then the list
            // Angles are drawn in tenths from 0.0 to 69.9; for example, rnd.Next(700) = 123 gives
            // 12.3.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
                a.Config.InjAngleTable.Table[i] = new InjectionAngleItem { Angulo = rnd.Next(700) / 10.0 };
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
                a.Config.IgnAngleTable.Table[i] = new IgnitionAngleItem { Angulo = rnd.Next(700) / 10.0 };
            // Gap and next-gap tooth counts run from 1 to 59, and thresholds run from 0.000 to
            // 0.999 in thousandths.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
                a.Config.WheelGapTable.Table[i] = new WheelGapSetupItem { GapTeeth = rnd.Next(1, 60), TeethNextGap = rnd.Next(1, 60), Threshold = rnd.Next(1000) / 1000.0 };
            // These settings are fixed after Shuffle so the asserts after the round trip know
            // which value to expect, whatever the random draws gave.
            a.Datalogger.DataloggerFlags.Auto_Reference = DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            a.Config.WheelFlags.FrontDataSource = WheelFlagsType.SpeedSourceTypeEnum.CAN;
            a.Config.WheelFlags.FrontWheelType = WheelFlagsType.WheelTireTypeEnum.Slick;
            a.Config.EditionModeFlags.InjTableMode = EditionModeFlagsType.EditionModeEnum.Avancado;
            a.Config.EditionModeFlags.InjPinMode = EditionModeFlagsType.PinModeEnum.Manual;
            a.Config.EngineFlags.MainMap = EngineFlagsType.MainMapEnum.MAP;
            a.Config.EngineFlags.FastMap = EngineFlagsType.FastMapEnum.MAP;
            a.Config.EngineFlags.CamSensorEdge = EngineFlagsType.CamSensorEdgeEnum.Descida;
            a.Config.EngineFlags.CamSensor_DecoderMode = EngineFlagsType.CamSensorDecoderModeEnum.Multiplos;
            a.Config.AuxOutFlags2.GearChangeOut_DurationMode = AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive;
            a.Config.IdleLoadPosComp = 12.3;
            a.LedsConfig.SideLed_1.Flags.ColorMode = LedsSideFlagsType.ColorModeEnum.Blinking;
            // Compared after the round trip only for versions 141 to 155.
            a.CanConfig.CanDataID_EN[700] = true;
            a.SecurityConfig.Security_Tuner_Password = AES256.Encrypt("Tn" + seed);   // one byte a character
            return a;
        }

        // Enum codes stay below 0x8000: sensor codes are read back as signed 16-bit words.
        static void Shuffle(object o, Random rnd, int depth)
        {
            // Returns at nulls, strings, primitives, enums and past depth 8; the depth limit also
            // ends the walk if the object graph loops back on itself.
            if (o == null || depth > 8 || o is string || o.GetType().IsPrimitive || o.GetType().IsEnum) return;
            // Tables are handled first and return, so the IDictionary and IList rules below never
            // reach them.
            if (o is EcuTable table)
            {
                if (table.Linhas.Count == 0)   // a table the defaults leave empty gets a small 3 x 3 grid
                    for (int i = 1; i <= 3; i++) { table.Linhas.Add(i); table.Colunas.Add(i); }
                // A row breakpoint with no row yet gets one holding a 0.0 cell per column, so the
                // next loop also fills rows that exist only on the axis.
                foreach (var l in table.Linhas.Where(l => !table.Tabela.ContainsKey(l)))
                    table.Tabela[l] = new SerializableDictionary<double, double>(table.Colunas.ToDictionary(c => c, c => 0.0));
                // Every cell becomes a whole value from 1 to 19, so no cell keeps a zero.
                foreach (var row in table.Tabela.Values) foreach (var col in row.Keys.ToList()) row[col] = rnd.Next(1, 20);
                return;
            }
            // Other dictionaries are left as they are.
            if (o is IDictionary) return;
            if (o is IList list)
            {
                // Elements of a bool array get random flags. Elements of other lists are walked as
                // objects, so a list of numbers is left unchanged because each element is a
                // primitive and returns at once.
                for (int i = 0; i < list.Count; i++)
                    if (list is bool[]) list[i] = rnd.Next(2) == 1;
                    else Shuffle(list[i], rnd, depth + 1);
                return;
            }
            foreach (var p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped because GetValue without index arguments throws for them.
                if (p.GetIndexParameters().Length > 0) continue;
                var t = p.PropertyType;
                // Only properties with a public setter and one of these simple types are drawn.
                // Any other property of reference type is walked, settable or not. Other value
                // types, such as structs or long, are left alone.
                if (p.SetMethod?.IsPublic == true && (t == typeof(bool) || t.IsEnum || t == typeof(double) || t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(byte)))
                {
                    // For an enum, only members below 0x8000 are candidates; an enum that has none
                    // is skipped and keeps its value.
                    var vals = t.IsEnum ? Enum.GetValues(t).Cast<object>().Where(x => Convert.ToInt64(x) < 0x8000).ToArray() : null;
                    if (vals?.Length == 0) continue;
                    // Numbers are whole values from 1 to 19 converted to the property's type; for
                    // example, 7 becomes 7.0 for a double. Every draw advances the one Random, so
                    // the results depend on the order in which reflection lists the properties.
                    p.SetValue(o, t == typeof(bool) ? rnd.Next(2) == 1 : t.IsEnum ? vals[rnd.Next(vals.Length)] : Convert.ChangeType(rnd.Next(1, 20), t));
                }
                else if (!t.IsValueType) Shuffle(p.GetValue(o), rnd, depth + 1);
            }
        }

        /// <summary>
        /// Flattens the cells row by row in the dictionaries' enumeration order, so two tables
        /// compare equal only if their cells come out in the same order.
        /// </summary>
        static double[] Cells(EcuTable table) => table.Tabela.Values.SelectMany(row => row.Values).ToArray();

        [Theory, MemberData(nameof(Versions), 126, 185)]
        public void EveryBlockComesBackFromTheBytesItWasWrittenTo(int v)
        {
            // The source writes from a model tuned with the version as seed; the target starts
            // empty and learns the model only from those bytes.
            var source = new AdjustConverter(v, Tune(v));
            var target = new AdjustConverter(v);
            int blocks = 0;
            // Distinct drops repeats, because Enum.GetValues lists a value once per name, and an
            // alias would otherwise round-trip the same block twice.
            foreach (var p in Enum.GetValues(typeof(Adjust.RamParameterType)).Cast<Adjust.RamParameterType>().Distinct())
            {
                ByteArray bytes = source.GetBuffer(p);
                if (bytes == null || bytes.Count == 0) continue;   // a block this version does not have
                blocks++;
                target.SetData(p, bytes.Clone());
                // If SetData and then GetBuffer of the same block give the same bytes, the block's
                // reader and writer agree on its layout.
                Assert.True(bytes.SequenceEqual(target.GetBuffer(p)), $"{v} {p}");
            }
            // A version that gives too few non-empty blocks fails here; for example, 150 needs
            // more than 150 blocks, 160 more than 200, and 171 or later more than 300.
            Assert.True(blocks > (v < 141 ? 100 : v < 156 ? 150 : v < 171 ? 200 : 300), $"{v}: {blocks} blocks");

            // The settings Tune sets off their defaults, each checked over the versions that write it.
            var s = source.Ajuste;
            var t = target.Ajuste;
            Assert.Equal(DataloggerFlagsType.DataloggerStartRefEnum.Speed, t.Datalogger.DataloggerFlags.Auto_Reference);
            if (v <= 155)
                Assert.Equal(s.Config.IgnAngleTable.Table[3].Angulo, t.Config.IgnAngleTable.Table[3].Angulo);
            if (v <= 140)
                Assert.Equal(WheelFlagsType.SpeedSourceTypeEnum.CAN, t.Config.WheelFlags.FrontDataSource);
            if (v <= 140 || v >= 171)
                Assert.Equal(EditionModeFlagsType.EditionModeEnum.Avancado, t.Config.EditionModeFlags.InjTableMode);
            if (v >= 141 && v <= 170)
                Assert.Equal(WheelFlagsType.WheelTireTypeEnum.Slick, t.Config.WheelFlags.FrontWheelType);
            if (v >= 141 && v <= 155)
                Assert.True(t.CanConfig.CanDataID_EN[700]);
            if (v >= 156 && v <= 170)
            {
                Assert.Equal(EngineFlagsType.CamSensorDecoderModeEnum.Multiplos, t.Config.EngineFlags.CamSensor_DecoderMode);
                Assert.Equal(AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive, t.Config.AuxOutFlags2.GearChangeOut_DurationMode);
                Assert.Equal(EditionModeFlagsType.PinModeEnum.Manual, t.Config.EditionModeFlags.InjPinMode);
                Assert.Equal(LedsSideFlagsType.ColorModeEnum.Blinking, t.LedsConfig.SideLed_1.Flags.ColorMode);
                Assert.Equal(s.SecurityConfig.SecurityFlags.Tuner_Enabled, t.SecurityConfig.SecurityFlags.Tuner_Enabled);
            }
            if (v >= 171)
            {
                Assert.Equal(EngineFlagsType.MainMapEnum.MAP, t.Config.EngineFlags.MainMap);
                Assert.Equal(EngineFlagsType.FastMapEnum.MAP, t.Config.EngineFlags.FastMap);
                Assert.Equal(EngineFlagsType.CamSensorEdgeEnum.Descida, t.Config.EngineFlags.CamSensorEdge);
                Assert.Equal(12.3, t.Config.IdleLoadPosComp, 6);
                // a table written from its neighbour's cells would still give back the same bytes
                Assert.Equal(Cells(s.FuncTables.Nitro2_Gear3_RPM_Table), Cells(t.FuncTables.Nitro2_Gear3_RPM_Table));
            }
            // The password goes through AES256 both ways, so this holds only if the encrypted
            // bytes come back unchanged.
            if (v >= 156)
                Assert.Equal("Tn" + v, AES256.Decrypt(t.SecurityConfig.Security_Tuner_Password));
        }

        // 125 and 186 stand for the versions no converter reads.
        [Theory, MemberData(nameof(Versions), 125, 186)]
        public void ShortBuffersTakeTheConvertersErrorPath(int v)
        {
            if (v < 126 || v > 185)
            {
                // Assert.Throws needs exactly System.Exception, not a subtype, and the message is
                // compared in full.
                Assert.Equal("compatibility_version_invalid", Assert.Throws<Exception>(() => new AdjustConverter(v)).Message);
                return;
            }
            var conv = new AdjustConverter(v);
            // Four bytes are too few for the engine configuration block. ThrowsAny accepts any
            // exception type because only the innermost message is checked.
            var ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.EngineConfig, new ByteArray(new byte[4])));
            while (ex.InnerException != null) ex = ex.InnerException;   // the block's name wraps the cause
            Assert.Contains("Buffer de tamanho inválido", ex.Message);

            // A table cut short: before 144 it is thrown to the caller and the event stays silent; from 144 on it
            // reaches AdjustConverter's subscribers and is thrown unless a subscriber clears Cancel.
            EcuTableSetDataErrorEventArgs seen = null;
            bool keepGoing = false;
            // The handler keeps the last event and sets Cancel while keepGoing is false, so the
            // first short table below is thrown.
            conv.OnEcuTableSetDataError += (s, e) => { seen = e; e.Cancel = !keepGoing; };
            // One byte is shorter than the two-byte row and column header that the next test
            // writes.
            ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.Inj_Main_MAP_TableA, new ByteArray(new byte[] { 1 })));
            if (v < 144)
            {
                while (ex.InnerException != null) ex = ex.InnerException;
                Assert.IsType<ArgumentOutOfRangeException>(ex);
                Assert.Null(seen);
                return;
            }
            Assert.Equal(Adjust.RamParameterType.Inj_Main_MAP_TableA, seen.Table);
            keepGoing = true;
            // With Cancel cleared, SetData returns normally, and the event carries the cause as an
            // ArgumentOutOfRangeException or a subtype of it.
            conv.SetData(Adjust.RamParameterType.Ign_Main_MAP_Table, new ByteArray(new byte[] { 1 }));
            Assert.Equal(Adjust.RamParameterType.Ign_Main_MAP_Table, seen.Table);
            Assert.IsAssignableFrom<ArgumentOutOfRangeException>(seen.Error);
        }

        // A repeated column breakpoint (two columns at 100, then 200): each cell stays under its own breakpoint.
        [Theory, MemberData(nameof(Versions), 126, 185)]
        public void ARepeatedBreakpointKeepsEachCellUnderItsOwnColumn(int v)
        {
            var bytes = new ByteArray();
            bytes.Add((byte)2); bytes.Add((byte)3);                        // 2 rows, 3 columns; also the corner word
            bytes.Add(new short[] { 100, 100, 200 });                      // column axis
            bytes.Add(new short[] { 50, 1, 7, 3 });                        // row 50
            bytes.Add(new short[] { 60, 2, 9, 6 });                        // row 60
            var conv = new AdjustConverter(v);
            // Column breakpoints 100, 100 and 200 are read as two columns.
            conv.SetData(Adjust.RamParameterType.Inj_Main_MAP_TableA, bytes);
            var table = conv.Ajuste.InjTables.Inj_MainMap_A_Table;
            Assert.Equal(2, table.Colunas.Count);
            // The cells per row are 1, 7, 3 and 2, 9, 6. The ratio holds only if the first cell
            // stays under 100 and 3 or 6 stays under 200. So 7 and 9 are dropped, and a cell
            // shifted into its neighbour's column would break the ratio.
            foreach (var row in table.Tabela.Values)
                Assert.Equal(3 * row[table.Colunas[0]], row[table.Colunas[1]], 9);   // 3 and 1, 6 and 2
        }

        // Empty angle and gap tables (FixEmptyTables leaves them so) are padded with zero rows, not a null item.
        [Theory, MemberData(nameof(Versions), 126, 185)]
        public void EmptyAngleTablesAreWrittenAsZeroRows(int v)
        {
            var a = new Adjust();
            a.GenerateDefaultValues();
            // Clearing all three tables makes the writer pad them; the round trip below fails if a
            // padded item is not read back to the same bytes.
            a.Config.InjAngleTable.Table.Clear();
            a.Config.IgnAngleTable.Table.Clear();
            a.Config.WheelGapTable.Table.Clear();
            var source = new AdjustConverter(v, a);
            var target = new AdjustConverter(v);
            foreach (var p in Enum.GetValues(typeof(Adjust.RamParameterType)).Cast<Adjust.RamParameterType>().Distinct())
            {
                ByteArray bytes = source.GetBuffer(p);
                if (bytes == null || bytes.Count == 0) continue;
                target.SetData(p, bytes.Clone());
                Assert.True(bytes.SequenceEqual(target.GetBuffer(p)), $"{v} {p}");
            }
            // The padded gap rows are read back with zero gap teeth.
            Assert.All(target.Ajuste.Config.WheelGapTable.Table.Values, item => Assert.Equal(0, item.GapTeeth));
        }
    }
}
