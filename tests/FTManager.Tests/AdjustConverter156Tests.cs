#nullable disable
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using Xunit;

namespace FTManager.Tests
{
    // Adjust converters of versions 156 to 170 (issue 8), through AdjustConverter.
    public class AdjustConverter156Tests
    {
        public static TheoryData<int> Versions()
        {
            var d = new TheoryData<int>();
            for (int v = 156; v <= 170; v++) d.Add(v);
            return d;
        }

        // Defaults, then bools, enum members, small numbers and table cells set at random all through the model.
        static Adjust Tune(int seed)
        {
            var a = new Adjust();
            a.GenerateDefaultValues();
            Shuffle(a, new Random(seed), 0);
            a.Datalogger.ChannelCount = a.Datalogger.Channels.Count;   // the log block writes the count, then the list
            a.Config.EngineFlags.CamSensor_DecoderMode = EngineFlagsType.CamSensorDecoderModeEnum.Multiplos;
            a.Config.AuxOutFlags2.GearChangeOut_DurationMode = AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive;
            a.Config.WheelFlags.FrontWheelType = WheelFlagsType.WheelTireTypeEnum.Slick;
            a.Config.EditionModeFlags.InjPinMode = EditionModeFlagsType.PinModeEnum.Manual;
            a.Datalogger.DataloggerFlags.Auto_Reference = DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            a.LedsConfig.SideLed_1.Flags.ColorMode = LedsSideFlagsType.ColorModeEnum.Blinking;
            a.SecurityConfig.Security_Tuner_Password = AES256.Encrypt("Tn" + seed);   // one byte a character
            return a;
        }

        // Enum codes stay below 0x8000: sensor codes are read back as signed 16-bit words.
        static void Shuffle(object o, Random rnd, int depth)
        {
            if (o == null || depth > 8 || o is string || o.GetType().IsPrimitive || o.GetType().IsEnum) return;
            if (o is FTManager_Bll.FTAdjust.Tables.Generic.EcuTable table)
            {
                foreach (var row in table.Tabela.Values) foreach (var col in row.Keys.ToList()) row[col] = rnd.Next(1, 20);
                return;
            }
            if (o is IDictionary) return;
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
                    p.SetValue(o, t == typeof(bool) ? rnd.Next(2) == 1 : t.IsEnum ? vals[rnd.Next(vals.Length)] : Convert.ChangeType(rnd.Next(1, 20), t));
                }
                else if (!t.IsValueType) Shuffle(p.GetValue(o), rnd, depth + 1);
            }
        }

        [Theory, MemberData(nameof(Versions))]
        public void EveryBlockComesBackFromTheBytesItWasWrittenTo(int v)
        {
            var source = new AdjustConverter(v, Tune(v));
            var fresh = new Adjust();
            fresh.GenerateDefaultValues();
            var target = new AdjustConverter(v, fresh);
            int blocks = 0;
            foreach (var p in Enum.GetValues(typeof(Adjust.RamParameterType)).Cast<Adjust.RamParameterType>().Distinct())
            {
                ByteArray bytes = source.GetBuffer(p);
                if (bytes == null || bytes.Count == 0) continue;   // a block this version does not have
                blocks++;
                target.SetData(p, bytes.Clone());
                Assert.True(bytes.SequenceEqual(target.GetBuffer(p)), $"{v} {p}");
            }
            Assert.True(blocks > 200, $"{v}: {blocks} blocks");
            var t = target.Ajuste;
            Assert.Equal(EngineFlagsType.CamSensorDecoderModeEnum.Multiplos, t.Config.EngineFlags.CamSensor_DecoderMode);
            Assert.Equal(AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive, t.Config.AuxOutFlags2.GearChangeOut_DurationMode);
            Assert.Equal(WheelFlagsType.WheelTireTypeEnum.Slick, t.Config.WheelFlags.FrontWheelType);
            Assert.Equal(EditionModeFlagsType.PinModeEnum.Manual, t.Config.EditionModeFlags.InjPinMode);
            Assert.Equal(DataloggerFlagsType.DataloggerStartRefEnum.Speed, t.Datalogger.DataloggerFlags.Auto_Reference);
            Assert.Equal(LedsSideFlagsType.ColorModeEnum.Blinking, t.LedsConfig.SideLed_1.Flags.ColorMode);
            Assert.Equal(source.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled, t.SecurityConfig.SecurityFlags.Tuner_Enabled);
            Assert.Equal("Tn" + v, AES256.Decrypt(t.SecurityConfig.Security_Tuner_Password));
        }

        [Theory, MemberData(nameof(Versions))]
        public void ShortBuffersTakeTheConvertersErrorPath(int v)
        {
            var conv = new AdjustConverter(v);
            var ex = Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.EngineConfig, new ByteArray(new byte[4])));
            while (ex.InnerException != null) ex = ex.InnerException;   // the block's name wraps the cause
            Assert.Contains("Buffer de tamanho inválido", ex.Message);

            // A table cut short reaches AdjustConverter's subscribers; it is thrown unless a subscriber clears Cancel.
            Adjust.RamParameterType? failed = null;
            bool keepGoing = false;
            conv.OnEcuTableSetDataError += (s, e) => { failed = e.Table; e.Cancel = !keepGoing; };
            Assert.ThrowsAny<Exception>(() => conv.SetData(Adjust.RamParameterType.Inj_Main_MAP_TableA, new ByteArray(new byte[] { 1 })));
            Assert.Equal(Adjust.RamParameterType.Inj_Main_MAP_TableA, failed);
            keepGoing = true;
            conv.SetData(Adjust.RamParameterType.Ign_Main_MAP_Table, new ByteArray(new byte[] { 1 }));
            Assert.Equal(Adjust.RamParameterType.Ign_Main_MAP_Table, failed);
        }
    }
}
