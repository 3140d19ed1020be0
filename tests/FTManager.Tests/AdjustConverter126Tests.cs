#nullable disable
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.Util;
using Xunit;

namespace FTManager.Tests
{
    // Adjust converters of versions 126 to 140 (issue 6), through AdjustConverter.
    public class AdjustConverter126Tests
    {
        public static TheoryData<int> Versions()
        {
            var d = new TheoryData<int>();
            for (int v = 126; v <= 140; v++) d.Add(v);
            return d;
        }

        // Defaults, then bools, enum members and small numbers set at random all through the model.
        static Adjust Tune(int seed)
        {
            var a = new Adjust();
            a.GenerateDefaultValues();
            var rnd = new Random(seed);
            Shuffle(a, rnd, 0);
            a.Datalogger.ChannelCount = a.Datalogger.Channels.Count;   // the log block writes the count, then the list
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
                a.Config.IgnAngleTable.Table[i] = new IgnitionAngleItem { Angulo = rnd.Next(700) / 10.0 };
            a.Datalogger.DataloggerFlags.Auto_Reference = DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            a.Config.WheelFlags.FrontDataSource = WheelFlagsType.SpeedSourceTypeEnum.CAN;
            a.Config.EditionModeFlags.InjTableMode = EditionModeFlagsType.EditionModeEnum.Avancado;
            return a;
        }

        // Enum codes stay below 0x8000: sensor codes are read back as signed 16-bit words.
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
            Assert.True(blocks > 100, $"{v}: {blocks} blocks");
            var t = target.Ajuste;
            Assert.Equal(DataloggerFlagsType.DataloggerStartRefEnum.Speed, t.Datalogger.DataloggerFlags.Auto_Reference);
            Assert.Equal(WheelFlagsType.SpeedSourceTypeEnum.CAN, t.Config.WheelFlags.FrontDataSource);
            Assert.Equal(EditionModeFlagsType.EditionModeEnum.Avancado, t.Config.EditionModeFlags.InjTableMode);
            Assert.Equal(source.Ajuste.Config.IgnAngleTable.Table[3].Angulo, t.Config.IgnAngleTable.Table[3].Angulo);
        }

        [Theory, MemberData(nameof(Versions))]
        public void ShortBuffersTakeTheConvertersErrorPath(int v)
        {
            var conv = new AdjustConverter(v);
            var ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.EngineConfig, new ByteArray(new byte[4])));
            while (ex.InnerException != null) ex = ex.InnerException;   // the block's name wraps the cause
            Assert.Contains("Buffer de tamanho inválido", ex.Message);

            // Before 144 a table cut short is thrown to the caller; the error event stays silent.
            bool raised = false;
            conv.OnEcuTableSetDataError += (s, e) => raised = true;
            ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.Inj_Main_MAP_TableA, new ByteArray(new byte[] { 1 })));
            while (ex.InnerException != null) ex = ex.InnerException;
            Assert.IsType<ArgumentOutOfRangeException>(ex);
            Assert.False(raised);
        }
    }
}
