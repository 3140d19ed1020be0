using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Password;
using FTManager_Bll.Util;
using Xunit;

namespace FTManager.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Defaults are made first, then empty tables are filled, so each test starts from a
        /// complete adjust. Compat is 185 unless a test needs an older one.
        /// </summary>
        private static Adjust NewAdjust(int compat = 185)
        {
            var adj = new Adjust { Versao_COMPAT = compat, ProductID = 600 };
            adj.GenerateDefaultValues();
            adj.FixEmptyTables();
            return adj;
        }

        [Fact]
        public void DefaultAdjust_ConvertsAndFixesWithoutLosingSections()
        {
            var adj = NewAdjust();
            adj.ConvOnReadECU();
            adj.ConvOnWriteECU();
            adj.FixAllFunctions();
            Assert.NotNull(adj.Config.CamSyncTeethTable);
            Assert.Equal(CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY, adj.Config.CamSensor_Intake_1.Teeth_Table.Table.Count);
            Assert.True(adj.Clone().Config.CamSyncTeethTable == adj.Config.CamSyncTeethTable);
        }

        [Fact]
        public void FixGearNumberTables_FollowsGearCount()
        {
            var adj = NewAdjust();
            // Four gears give three gear changes, hence rows 1, 2 and 3.
            adj.Config.GearQtde = 4;
            adj.FixGearNumberTables();
            Assert.Equal(new double[] { 1, 2, 3 }, adj.FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.OrderBy(x => x));
        }

        [Fact]
        public void ConvertEcuClass_KeepsSubProductAndDropsGearControllerOnFt45()
        {
            var adj = NewAdjust();
            // 501 belongs to the FT5 class. Moving to FT45 gives 451, so only the class part
            // changes and the trailing 01 stays.
            adj.ProductID = 501;
            Assert.Equal(Adjust.EcuClassEnum.FT5_CLASS, adj.FT_CLASS);
            adj.Config.AuxOutFlags2.GearController_EN = true;
            adj.ConvertEcuClass(Adjust.EcuClassEnum.FT45_CLASS);
            Assert.Equal((ushort)451, adj.ProductID);
            Assert.False(adj.Config.AuxOutFlags2.GearController_EN);
        }

        [Fact]
        public void FixSecurityConfig_OnlyBeforeCompat140()
        {
            var flags = new PasswordFlagsType { PasswordMaintenance_EN = true };
            // Below compat 140 the password and tuner flag are taken over into the security
            // config. From 140 on they are left alone.
            var old = NewAdjust(139);
            old.FixSecurityConfig(flags, "1234");
            Assert.Equal("1234", old.SecurityConfig.Security_Tuner_Password);
            Assert.True(old.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var recent = NewAdjust(140);
            recent.FixSecurityConfig(flags, "1234");
            Assert.NotEqual("1234", recent.SecurityConfig.Security_Tuner_Password);
        }

        [Fact]
        public void AttribInjPins_SequentialBankGivesOneOutputPerCylinder()
        {
            var adj = NewAdjust();
            adj.Config.EditionModeFlags.InjPinMode = EditionModeFlagsType.PinModeEnum.Auto;
            adj.Config.NoCilindros = 4;
            adj.Config.EngineFlags.BankA_Enabled = true;
            adj.Config.EngineFlags.BankA_Mode = EngineFlagsType.BankModeEnum.Sequencial;
            adj.Config.EngineFlags.BankB_Enabled = false;
            adj.AttribInjPins();
            // Every output slot in turn, skipping empty ones.
            var funcs = Enumerable.Range(0, InOutSensors.SENSOR_OUT_COUNT).Select(i => adj.IOSensors.GetOutSensorByIndex(i)).Where(s => s != null).Select(s => s.OutputFunction).ToList();
            // Only injector functions are compared, sorted, so other outputs and slot order do not
            // matter.
            Assert.Equal(new[] { OutSensor.OutputFunctionEnum.Inj_A_Cil_1, OutSensor.OutputFunctionEnum.Inj_A_Cil_2, OutSensor.OutputFunctionEnum.Inj_A_Cil_3, OutSensor.OutputFunctionEnum.Inj_A_Cil_4 },
                funcs.Where(f => OutSensor.INJ_OUTFUNC_LST.Contains(f)).OrderBy(f => f));
        }

        [Fact]
        public void ProductVar_SelectsTheVariationModel()
        {
            var adj = NewAdjust();
            // The variation value alone picks the model: 401 sportsman, 100 NHRA, 300 DTC.
            adj.ProductVar = 401;
            Assert.True(adj.Is_SPORTSMAN_Model());
            Assert.False(adj.Is_NHRA_Model());
            adj.ProductVar = 100;
            Assert.True(adj.Is_NHRA_Model());
            adj.ProductVar = 300;
            Assert.True(adj.Is_DTC_Model());
        }

        [Fact]
        public void GetBit_ReadsTheTopBitOfAWord()
        {
            // 0x8001 has bits 15 and 0 set. 0x10000 as a uint has only bit 16 set.
            Assert.True(BitMisc.GetBit((ushort)0x8001, 15));
            Assert.False(BitMisc.GetBit((ushort)0x8001, 14));
            Assert.True(BitMisc.GetBit(0x10000u, 16));
        }

        /// <summary>A number read from the ECU becomes the enum member of that value, else the value stays.</summary>
        [Fact]
        public void TryParseEnum_KeepsTheCurrentValueForNoMember()
        {
            var current = FTManager_Bll.FTAdjust.CAN.CanSettings.CanEvBaudrateEnum.CAN_EV_125Kbps;
            Assert.Equal(FTManager_Bll.FTAdjust.CAN.CanSettings.CanEvBaudrateEnum.CAN_EV_250Kbps, 250.TryParseEnum(current));
            Assert.Equal(current, 7.TryParseEnum(current));
            Assert.Equal(current, 256.TryParseEnum(current));
        }
    }
}
