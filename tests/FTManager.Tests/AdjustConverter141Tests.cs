#nullable disable
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.Util;
using Xunit;

namespace FTManager.Tests
{
    // Adjust converters of versions 141 to 155 (issue 7), through AdjustConverter.
    public class AdjustConverter141Tests
    {
        public static TheoryData<int> Versions()
        {
            var d = new TheoryData<int>();
            for (int v = 141; v <= 155; v++) d.Add(v);
            return d;
        }

        // A tune as a real one holds it: angle and gap tables filled, flags, modes and settings off their defaults.
        static Adjust Tune(int seed)
        {
            var a = new Adjust();
            var rnd = new Random(seed);
            Shuffle(a, rnd, 0);
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
                a.Config.InjAngleTable.Table[i] = new InjectionAngleItem { Angulo = rnd.Next(700) / 10.0 };
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
                a.Config.IgnAngleTable.Table[i] = new IgnitionAngleItem { Angulo = rnd.Next(700) / 10.0 };
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
                a.Config.WheelGapTable.Table[i] = new WheelGapSetupItem { GapTeeth = rnd.Next(1, 60), TeethNextGap = rnd.Next(1, 60), Threshold = rnd.Next(1000) / 1000.0 };
            a.Datalogger.DataloggerFlags.Auto_Reference = DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            a.Config.WheelFlags.FrontWheelType = WheelFlagsType.WheelTireTypeEnum.Slick;
            a.CanConfig.CanDataID_EN[700] = true;
            return a;
        }

        // Random bools and enum members everywhere, small numbers (1..9) in numeric settings. Enum codes stay
        // below 0x8000: the converters read sensor codes back as signed 16-bit words.
        static void Shuffle(object o, Random rnd, int depth)
        {
            if (o == null || depth > 8 || o is string || o is IDictionary || o.GetType().IsPrimitive || o.GetType().IsEnum) return;
            if (o is IList list)
            {
                for (int i = 0; i < list.Count; i++)
                    if (list is bool[]) list[i] = rnd.Next(2) == 1;
                    else Shuffle(list[i], rnd, depth + 1);
                return;
            }
            foreach (var p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                var t = p.PropertyType;
                if (p.SetMethod?.IsPublic == true && (t == typeof(bool) || t.IsEnum || t == typeof(double) || t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(byte)))
                {
                    var vals = t.IsEnum ? Enum.GetValues(t).Cast<object>().Where(x => Convert.ToInt64(x) < 0x8000).ToArray() : null;
                    if (vals?.Length == 0) continue;
                    p.SetValue(o, t == typeof(bool) ? rnd.Next(2) == 1 : t.IsEnum ? vals[rnd.Next(vals.Length)] : Convert.ChangeType(rnd.Next(1, 10), t));
                }
                else if (!t.IsValueType) Shuffle(p.GetValue(o), rnd, depth + 1);
            }
        }

        [Theory, MemberData(nameof(Versions))]
        public void EveryBlockComesBackFromTheBytesItWasWrittenTo(int v)
        {
            var source = new AdjustConverter(v, Tune(v));
            var target = new AdjustConverter(v);
            int blocks = 0;
            foreach (var p in Enum.GetValues(typeof(Adjust.RamParameterType)).Cast<Adjust.RamParameterType>().Distinct())
            {
                ByteArray bytes = source.GetBuffer(p);
                if (bytes == null) continue;   // a block this version does not have
                blocks++;
                target.SetData(p, bytes.Clone());
                Assert.True(bytes.SequenceEqual(target.GetBuffer(p)), $"{v} {p}");
            }
            Assert.True(blocks > 150, $"{v}: {blocks} blocks");
            Assert.Equal(DataloggerFlagsType.DataloggerStartRefEnum.Speed, target.Ajuste.Datalogger.DataloggerFlags.Auto_Reference);
            Assert.Equal(WheelFlagsType.WheelTireTypeEnum.Slick, target.Ajuste.Config.WheelFlags.FrontWheelType);
            Assert.True(target.Ajuste.CanConfig.CanDataID_EN[700]);
            Assert.Equal(source.Ajuste.Config.IgnAngleTable.Table[3].Angulo, target.Ajuste.Config.IgnAngleTable.Table[3].Angulo);
        }

        [Theory, MemberData(nameof(Versions))]
        public void ShortBuffersTakeTheConvertersErrorPath(int v)
        {
            var conv = new AdjustConverter(v);
            var ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.EngineConfig, new ByteArray(new byte[4])));
            while (ex.InnerException != null) ex = ex.InnerException;   // the block's name wraps the cause
            Assert.Contains("Buffer de tamanho inválido", ex.Message);

            // A table cut short: from 144 on it reaches AdjustConverter's subscribers, who may let it pass.
            EcuTableSetDataErrorEventArgs seen = null;
            conv.OnEcuTableSetDataError += (s, e) => { seen = e; e.Cancel = false; };
            var table = Adjust.RamParameterType.Inj_Main_MAP_TableA;
            if (v < 144)
            {
                ex = Assert.ThrowsAny<Exception>(() => conv.SetData(table, new ByteArray(new byte[] { 1 })));
                Assert.IsAssignableFrom<ArgumentOutOfRangeException>(ex.InnerException ?? ex);
                Assert.Null(seen);
            }
            else
            {
                conv.SetData(table, new ByteArray(new byte[] { 1 }));
                Assert.Equal(table, seen.Table);
                Assert.IsAssignableFrom<ArgumentOutOfRangeException>(seen.Error);
            }
        }
    }
}
