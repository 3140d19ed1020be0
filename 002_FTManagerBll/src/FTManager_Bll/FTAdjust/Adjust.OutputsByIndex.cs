/*
 * Translates output indices into configured output sensors for each ECU class, and rebuilds the
 * injection angle table from the engine settings held in Config. The two private lookups read
 * FT_CLASS and return an IOSensors entry by position, or null for an unlisted class or an index
 * past the class's last output. FillInjAngleTable first resets Config.InjAngleTable to its
 * defaults. It then writes bank A rows from row 0 and bank B rows directly after them, with the
 * counter d carrying the next free row from one bank to the other. Each row gets a Saida, a
 * Bancada and an Angulo computed from cylinder count, firing order, bank mode, cam sensor and
 * engine type.
 */
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using Description = System.ComponentModel.DescriptionAttribute;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        #region Getters

        /// <summary>
        /// Retrieves the configuration chosen for a given injector
        /// </summary>
        /// <param name="idx">Injector to get the sensor from</param>
        /// <returns>The configured sensor, or null if the index is not available</returns>
        private OutSensor GetOutInjByIndex(int idx)
        {
            // Each ECU class has its own injector table. In all four, index 0 is Config_A1 and the
            // A group comes first, followed by B and then C, so the size of the A group decides
            // where B starts.
            switch (FT_CLASS)
            {
                // FT45 class: 10 injector outputs at indices 0 to 9, covering A1 to A6 and B1 to
                // B4; for example, index 6 returns Config_B1.
                case EcuClassEnum.FT45_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_A1;
                        case 001: return IOSensors.Config_A2;
                        case 002: return IOSensors.Config_A3;
                        case 003: return IOSensors.Config_A4;
                        case 004: return IOSensors.Config_A5;
                        case 005: return IOSensors.Config_A6;
                        case 006: return IOSensors.Config_B1;
                        case 007: return IOSensors.Config_B2;
                        case 008: return IOSensors.Config_B3;
                        case 009: return IOSensors.Config_B4;
                        // Negative indices and indices past the last output land here and give
                        // null, so callers have to check the result.
                        default: return null;
                    }

                // FT5 class: 20 outputs, with A1 to A8 at 0 to 7, B1 to B8 at 8 to 15 and C1 to C4
                // at 16 to 19.
                case EcuClassEnum.FT5_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_A1;
                        case 001: return IOSensors.Config_A2;
                        case 002: return IOSensors.Config_A3;
                        case 003: return IOSensors.Config_A4;
                        case 004: return IOSensors.Config_A5;
                        case 005: return IOSensors.Config_A6;
                        case 006: return IOSensors.Config_A7;
                        case 007: return IOSensors.Config_A8;
                        case 008: return IOSensors.Config_B1;
                        case 009: return IOSensors.Config_B2;
                        case 010: return IOSensors.Config_B3;
                        case 011: return IOSensors.Config_B4;
                        case 012: return IOSensors.Config_B5;
                        case 013: return IOSensors.Config_B6;
                        case 014: return IOSensors.Config_B7;
                        case 015: return IOSensors.Config_B8;
                        case 016: return IOSensors.Config_C1;
                        case 017: return IOSensors.Config_C2;
                        case 018: return IOSensors.Config_C3;
                        case 019: return IOSensors.Config_C4;
                        default: return null;
                    }

                // FT55 class: 24 outputs. The A group grows to twelve, which moves B1 to index 12
                // and C1 to index 20 compared with FT5.
                case EcuClassEnum.FT55_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_A1;
                        case 001: return IOSensors.Config_A2;
                        case 002: return IOSensors.Config_A3;
                        case 003: return IOSensors.Config_A4;
                        case 004: return IOSensors.Config_A5;
                        case 005: return IOSensors.Config_A6;
                        case 006: return IOSensors.Config_A7;
                        case 007: return IOSensors.Config_A8;
                        case 008: return IOSensors.Config_A9;
                        case 009: return IOSensors.Config_A10;
                        case 010: return IOSensors.Config_A11;
                        case 011: return IOSensors.Config_A12;
                        case 012: return IOSensors.Config_B1;
                        case 013: return IOSensors.Config_B2;
                        case 014: return IOSensors.Config_B3;
                        case 015: return IOSensors.Config_B4;
                        case 016: return IOSensors.Config_B5;
                        case 017: return IOSensors.Config_B6;
                        case 018: return IOSensors.Config_B7;
                        case 019: return IOSensors.Config_B8;
                        case 020: return IOSensors.Config_C1;
                        case 021: return IOSensors.Config_C2;
                        case 022: return IOSensors.Config_C3;
                        case 023: return IOSensors.Config_C4;
                        default: return null;
                    }

                // FT6 class: 32 outputs, with A1 to A16 at 0 to 15, B1 to B8 at 16 to 23 and C1 to
                // C8 at 24 to 31.
                case EcuClassEnum.FT6_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_A1;
                        case 001: return IOSensors.Config_A2;
                        case 002: return IOSensors.Config_A3;
                        case 003: return IOSensors.Config_A4;
                        case 004: return IOSensors.Config_A5;
                        case 005: return IOSensors.Config_A6;
                        case 006: return IOSensors.Config_A7;
                        case 007: return IOSensors.Config_A8;
                        case 008: return IOSensors.Config_A9;
                        case 009: return IOSensors.Config_A10;
                        case 010: return IOSensors.Config_A11;
                        case 011: return IOSensors.Config_A12;
                        case 012: return IOSensors.Config_A13;
                        case 013: return IOSensors.Config_A14;
                        case 014: return IOSensors.Config_A15;
                        case 015: return IOSensors.Config_A16;
                        case 016: return IOSensors.Config_B1;
                        case 017: return IOSensors.Config_B2;
                        case 018: return IOSensors.Config_B3;
                        case 019: return IOSensors.Config_B4;
                        case 020: return IOSensors.Config_B5;
                        case 021: return IOSensors.Config_B6;
                        case 022: return IOSensors.Config_B7;
                        case 023: return IOSensors.Config_B8;
                        case 024: return IOSensors.Config_C1;
                        case 025: return IOSensors.Config_C2;
                        case 026: return IOSensors.Config_C3;
                        case 027: return IOSensors.Config_C4;
                        case 028: return IOSensors.Config_C5;
                        case 029: return IOSensors.Config_C6;
                        case 030: return IOSensors.Config_C7;
                        case 031: return IOSensors.Config_C8;
                        default: return null;
                    }
                // A class not listed above has no injector table, and every index returns null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Retrieves the configuration chosen for a given Spark Output
        /// </summary>
        /// <param name="idx">Spark to get the sensor from</param>
        /// <returns>The configured sensor, or null if the index is not available</returns>
        private OutSensor GetOutIgnByIndex(int idx)
        {
            // Spark outputs start at the B group rather than A, so index 0 is Config_B1 in every
            // listed class. The returned objects are the same IOSensors entries the injector
            // lookup hands out, so one output can be reached through both lookups.
            switch (FT_CLASS)
            {
                // FT45 class: five spark outputs, with B1 to B4 at indices 0 to 3 and A6 at index
                // 4. A6 is also injector index 5 for this class.
                case EcuClassEnum.FT45_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_B1;
                        case 001: return IOSensors.Config_B2;
                        case 002: return IOSensors.Config_B3;
                        case 003: return IOSensors.Config_B4;
                        case 004: return IOSensors.Config_A6;  // The mixed sensor goes last on the table, this is by design.
                        default: return null;
                    }

                // FT5 and FT55 share one spark table of 12 outputs, B1 to B8 then C1 to C4, even
                // though FT55 has more A outputs in its injector table.
                case EcuClassEnum.FT5_CLASS:
                case EcuClassEnum.FT55_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_B1;
                        case 001: return IOSensors.Config_B2;
                        case 002: return IOSensors.Config_B3;
                        case 003: return IOSensors.Config_B4;
                        case 004: return IOSensors.Config_B5;
                        case 005: return IOSensors.Config_B6;
                        case 006: return IOSensors.Config_B7;
                        case 007: return IOSensors.Config_B8;
                        case 008: return IOSensors.Config_C1;
                        case 009: return IOSensors.Config_C2;
                        case 010: return IOSensors.Config_C3;
                        case 011: return IOSensors.Config_C4;
                        default: return null;
                    }

                // FT6 class: 16 spark outputs, with B1 to B8 at 0 to 7 and C1 to C8 at 8 to 15.
                case EcuClassEnum.FT6_CLASS:
                    switch (idx)
                    {
                        case 000: return IOSensors.Config_B1;
                        case 001: return IOSensors.Config_B2;
                        case 002: return IOSensors.Config_B3;
                        case 003: return IOSensors.Config_B4;
                        case 004: return IOSensors.Config_B5;
                        case 005: return IOSensors.Config_B6;
                        case 006: return IOSensors.Config_B7;
                        case 007: return IOSensors.Config_B8;
                        case 008: return IOSensors.Config_C1;
                        case 009: return IOSensors.Config_C2;
                        case 010: return IOSensors.Config_C3;
                        case 011: return IOSensors.Config_C4;
                        case 012: return IOSensors.Config_C5;
                        case 013: return IOSensors.Config_C6;
                        case 014: return IOSensors.Config_C7;
                        case 015: return IOSensors.Config_C8;
                        default: return null;
                    }

                // A class without a spark table gives null for every index.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fills the Injector/Spark Output Angle Table (InjAngleTable) based on the configured Engine Parameters.
        /// </summary>
        public void FillInjAngleTable()
        {
            // In the Avancado edition mode the table is left exactly as it is, so hand-edited rows
            // survive. In every other mode the whole table is regenerated below.
            if (Config.EditionModeFlags.InjAngleTableMode == Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado)
                return;

            // The reset has to come first because the branches below write only the rows they
            // need. Without it, rows left over from an earlier call with more cylinders or outputs
            // would stay in the table.
            Config.InjAngleTable.GenerateDefaultValues();

            // d is the index of the next free row. Bank A leaves it just after its last row so
            // bank B appends behind it; it stays 0 when bank A is disabled, so bank B then starts
            // at row 0.
            int d = 0;
            // mask_idx picks the row of the angle mask tables used by the sequential and
            // semi-sequential modes. A piston engine uses cylinder count minus one, so 4 cylinders
            // select row 3.
            int mask_idx = Config.NoCilindros - 1;

            // A rotary engine is indexed by NoCilindros minus two instead, so a NoCilindros of 2
            // selects row 0.
            if (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Rotativo)
            {
                mask_idx = Config.NoCilindros - 2;
            }

            // IgnAngleMode overrides both choices and forces row 12 of the mask tables, whatever
            // the cylinder count or engine type.
            if (Config.EngineFlags2.IgnAngleMode) mask_idx = 12;

            // Spacing between consecutive outputs over a 720 degree cycle, used only by the batch
            // branches. Both operands are integers, so the division truncates before the result
            // becomes a double: 4 cylinders give 180 and 6 give 120, but 7 give 102 rather than
            // 102.86. A cylinder count of zero throws DivideByZeroException.
            double inj_out_delta_angle = (720 / Config.NoCilindros);

            //
            // Banco A
            //
            if (Config.EngineFlags.BankA_Enabled)
            {
                // Batch mode spaces outputs evenly by the delta instead of reading the mask
                // tables. The sub-case depends on how many outputs bank A has compared with the
                // cylinder count.
                if (Config.EngineFlags.BankA_Mode == EngineFlagsType.BankModeEnum.Batch)
                {
                    // With fewer than two outputs, zero included, bank A gets a single output 1
                    // row at 0 degrees in row 0.
                    if (Config.BankAOutNum < 2)
                    {
                        Config.InjAngleTable.Table[0].Saida = InjectionAngleItem.InjSaida.Saida_01;
                        Config.InjAngleTable.Table[0].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                        Config.InjAngleTable.Table[0].Angulo = 0.0f;

                        d = 1; // 1 DE 4, 1 DE 8, 1 DE 10 ******* PARA SINCRONISMO DE DOIS
                        // When CamSensor is anything but Nao_Utilizado, or IsCamSensorAutoGambi()
                        // returns true, and the engine is Pistao, output 1 gets a second row at
                        // 360 degrees and bank A takes two rows.
                        if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                        {
                            Config.InjAngleTable.Table[1].Saida = InjectionAngleItem.InjSaida.Saida_01;
                            Config.InjAngleTable.Table[1].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                            Config.InjAngleTable.Table[1].Angulo = 360.0f;
                            d = 2; // 2 DE 2, 2 DE 6
                        }
                    }
                    else
                    {
                        // With one output per cylinder, outputs are taken in firing order instead
                        // of by position.
                        if (Config.BankAOutNum == Config.NoCilindros)
                        {
                            // ev_ang is the wrap limit for the angles. It is 720 when the cam
                            // condition and a Pistao engine both hold, otherwise 360, so the
                            // angles then fold back into 0 to 360.
                            double ang = 0.0f, ev_ang = 720.0f;
                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ev_ang = 720.0f;
                            }
                            else
                            {
                                ev_ang = 360.0f;
                            }

                            // Example with 4 cylinders and a delta of 180: with ev_ang 720 the
                            // angles are 0, 180, 360, 540. With ev_ang 360 the third step reaches
                            // 360 and wraps, giving 0, 180, 0, 180.
                            for (int i = 0; i < Config.BankAOutNum; i++)
                            {
                                Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i];
                                Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                                Config.InjAngleTable.Table[i].Angulo = ang;
                                ang += inj_out_delta_angle;
                                if (ang >= ev_ang) ang -= ev_ang;
                            }
                            d = Config.BankAOutNum;
                            // Under the cam and Pistao condition, a second copy of the firing
                            // order follows the first, starting at 360 degrees. For 4 cylinders
                            // and ev_ang 720 it gives 360, 540, 0, 180, since 720 wraps to 0.
                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ang = 360.0f;
                                for (int i = Config.BankAOutNum; i < Config.BankAOutNum * 2; i++)
                                {
                                    Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i - Config.BankAOutNum];
                                    Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                                    Config.InjAngleTable.Table[i].Angulo = ang;
                                    ang += inj_out_delta_angle;
                                    if (ang >= ev_ang) ang -= ev_ang;
                                }
                                // d now covers both copies, twice the output count, before bank B
                                // starts.
                                d = Config.BankAOutNum * 2;
                            }
                        }
                        else
                        {
                            // When the output count differs from the cylinder count, outputs are
                            // numbered by position as i + 1 but still advance by the
                            // cylinder-based delta. The angle is reset to 0, not reduced, once it
                            // reaches 360. For example, 6 cylinders and 2 outputs give a delta of
                            // 120 and angles 0 and 120.
                            double ang = 0.0f;
                            for (int i = 0; i < Config.BankAOutNum; i++)
                            {
                                Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i + 1);
                                Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                                Config.InjAngleTable.Table[i].Angulo = ang;
                                ang += inj_out_delta_angle;
                                if (ang >= 360.0f)
                                {
                                    ang = 0.0f;
                                }
                            }

                            d = Config.BankAOutNum;
                            // The second copy starts at 360 and is reset to 360 whenever it
                            // reaches 720, which keeps it within 360 to 720. For 6 cylinders and 2
                            // outputs it adds rows at 360 and 480.
                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ang = 360.0f;
                                for (int i = Config.BankAOutNum; i < Config.BankAOutNum * 2; i++)
                                {
                                    Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i + 1 - Config.BankAOutNum);
                                    Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                                    Config.InjAngleTable.Table[i].Angulo = ang;
                                    ang += inj_out_delta_angle;
                                    if (ang >= 720.0f) ang = 360.0f;
                                }
                                d = Config.BankAOutNum * 2;
                            }
                        }
                    }
                }
                else if (Config.EngineFlags.BankA_Mode == EngineFlagsType.BankModeEnum.Sequencial)
                {
                    // Sequential mode writes one row per cylinder rather than per output, in
                    // firing order. Each angle comes from row mask_idx, column i of a mask table,
                    // so that mask row must hold at least NoCilindros entries.
                    for (int i = 0; i < Config.NoCilindros; i++)
                    {
                        Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i];
                        Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;

                        double ang = 0.0f; // SELECIONA O TABELA DEPENDENDO DO N DE CILINDROS E SE O MOTOR E ROTATIVO
                        // Rotary engines read _rotaryAngleMask and wrap at 360. Piston engines
                        // read _sparkAngleMask and wrap at 720, so a mask value of 740 becomes 20.
                        if (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Rotativo)
                        {
                            // For a rotary engine, mask_idx holds NoCilindros - 2 here, or 12 when
                            // IgnAngleMode is set.
                            ang = _rotaryAngleMask[mask_idx][i];
                            if (ang >= 360.0f) ang -= 360.0f;
                        }
                        else
                        {
                            ang = _sparkAngleMask[mask_idx][i];
                            if (ang >= 720.0f) ang -= 720.0f;
                        }

                        Config.InjAngleTable.Table[i].Angulo = ang;
                    }
                    // d moves past the NoCilindros rows just written, not past BankAOutNum.
                    d = Config.NoCilindros;
                }
                else if (Config.EngineFlags.BankA_Mode == EngineFlagsType.BankModeEnum.SemiSequencial)
                {
                    // Semi-sequential mode writes one row per bank A output. It takes angles from
                    // _sparkAngleMask for both engine types and folds them into 0 to 360 with a
                    // single subtraction.
                    for (int i = 0; i < Config.BankAOutNum; i++)
                    {
                        // Outputs follow the firing order only when there is one per cylinder;
                        // otherwise they are numbered by position as i + 1.
                        if (Config.BankAOutNum == Config.NoCilindros)
                        {
                            Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i];
                        }
                        else
                        {
                            Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i + 1);
                        }

                        Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_A;

                        double ang = _sparkAngleMask[mask_idx][i];
                        if (ang >= 360.0f) ang -= 360.0f;
                        Config.InjAngleTable.Table[i].Angulo = ang;
                    }
                    // d now points just past bank A's outputs, ready for bank B.
                    d = Config.BankAOutNum;
                }
            }

            // Bank B repeats the bank A cases but writes from row d onward, and subtracts d to get
            // each row's position within bank B.
            if (Config.EngineFlags.BankB_Enabled)
            {
                if (Config.EngineFlags.BankB_Mode == EngineFlagsType.BankModeEnum.Batch)
                {
                    // In the single-output batch case, d is incremented after the first row so the
                    // optional 360 degree row lands in the next free slot.
                    if (Config.BankBOutNum < 2)
                    {
                        Config.InjAngleTable.Table[d].Saida = InjectionAngleItem.InjSaida.Saida_01;
                        Config.InjAngleTable.Table[d].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                        Config.InjAngleTable.Table[d].Angulo = 0.0f;
                        d++;
                        if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                        {
                            Config.InjAngleTable.Table[d].Saida = InjectionAngleItem.InjSaida.Saida_01;
                            Config.InjAngleTable.Table[d].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                            Config.InjAngleTable.Table[d].Angulo = 360.0f;
                        }
                    }
                    else
                    {
                        // Uses the same even spacing as bank A, with ev_ang chosen the same way.
                        // FiringOrder is indexed by i - d, the position within bank B.
                        if (Config.BankBOutNum == Config.NoCilindros)
                        {
                            double ang = 0.0f, ev_ang = 720.0f;
                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ev_ang = 720.0f;
                            }
                            else
                            {
                                ev_ang = 360.0f;
                            }

                            for (int i = d; i < d + Config.BankBOutNum; i++)
                            {
                                Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i - d];
                                Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                                Config.InjAngleTable.Table[i].Angulo = ang;
                                ang += inj_out_delta_angle;
                                if (ang >= ev_ang) ang -= ev_ang;
                            }

                            // The second copy at 360 degrees begins at d + BankBOutNum, right
                            // after bank B's first set, and reads the firing order from its start
                            // again.
                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ang = 360.0f;
                                for (int i = d + Config.BankBOutNum; i < d + Config.BankBOutNum * 2; i++)
                                {
                                    Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i - Config.BankBOutNum - d];
                                    Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                                    Config.InjAngleTable.Table[i].Angulo = ang;
                                    ang += inj_out_delta_angle;
                                    if (ang >= ev_ang) ang -= ev_ang;
                                }
                            }
                        }
                        else
                        {
                            // Outputs numbered i - d + 1 restart at 1 for bank B. Bank A and bank
                            // B rows can therefore share a Saida value and differ only in Bancada.
                            double ang = 0.0f;
                            for (int i = d; i < d + Config.BankBOutNum; i++)
                            {
                                Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i - d + 1);
                                Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                                Config.InjAngleTable.Table[i].Angulo = ang;
                                ang += inj_out_delta_angle;
                                if (ang >= 360.0f)
                                {
                                    ang = 0.0f;
                                }
                            }

                            if (((Config.EngineFlags.CamSensor != EngineFlagsType.CamSensorEnum.Nao_Utilizado) || IsCamSensorAutoGambi()) && (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao))
                            {
                                ang = 360.0f;
                                for (int i = d + Config.BankBOutNum; i < d + Config.BankBOutNum * 2; i++)
                                {
                                    Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i + 1 - Config.BankBOutNum - d);
                                    Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;
                                    Config.InjAngleTable.Table[i].Angulo = ang;
                                    ang += inj_out_delta_angle;
                                    if (ang >= 720.0f) ang = 360.0f;
                                }
                            }
                        }
                    }
                }
                else if (Config.EngineFlags.BankB_Mode == EngineFlagsType.BankModeEnum.Sequencial)
                {
                    // Sequential bank B writes NoCilindros rows starting at d, again in firing
                    // order.
                    for (int i = d; i < d + Config.NoCilindros; i++)
                    {
                        Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i - d];
                        Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;

                        double ang = 0.0f; // SELECIONA O TABELA DEPENDENDO DO N DE CILINDROS E SE O MOTOR E ROTATIVO
                        if (Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Rotativo)
                        {
                            // Unlike bank A, the rotary case here indexes _rotaryAngleMask with
                            // NoCilindros - 2 directly, so the row 12 chosen by IgnAngleMode does
                            // not affect bank B rotary angles.
                            ang = _rotaryAngleMask[Config.NoCilindros - 2][i - d];
                            if (ang >= 360.0f) ang -= 360.0f;
                        }
                        else
                        {
                            ang = _sparkAngleMask[mask_idx][i - d];
                            if (ang >= 720.0f) ang -= 720.0f;
                        }

                        Config.InjAngleTable.Table[i].Angulo = ang;
                    }
                }
                else if (Config.EngineFlags.BankB_Mode == EngineFlagsType.BankModeEnum.SemiSequencial)
                {
                    // Semi-sequential bank B mirrors bank A: it uses the firing order only when
                    // outputs equal cylinders, and folds spark mask angles into 0 to 360.
                    for (int i = d; i < d + Config.BankBOutNum; i++)
                    {
                        if (Config.BankBOutNum == Config.NoCilindros)
                        {
                            Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)Config.FiringOrder[i - d];
                        }
                        else
                        {
                            Config.InjAngleTable.Table[i].Saida = (InjectionAngleItem.InjSaida)(i - d + 1);
                        }

                        Config.InjAngleTable.Table[i].Bancada = InjectionAngleItem.InjBancada.Bancada_B;

                        double ang = _sparkAngleMask[mask_idx][i - d];
                        if (ang >= 360.0f) ang -= 360.0f;
                        Config.InjAngleTable.Table[i].Angulo = ang;
                    }
                }
            }
        }

        #endregion // Getters
    }
}
