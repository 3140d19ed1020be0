/*
 * Brings a set of gear-indexed lookup tables in FuncTables into line with the gear count in
 * Config.GearQtde. FixGearNumberTables runs one self-contained block per table. Each block reads
 * the highest existing gear key and compares it with a target derived from GearQtde. It then
 * either adds the missing gear keys up to the target or deletes keys outside 1..target. Most
 * tables keep gears as row keys in Linhas, with a matching row dictionary in Tabela; the hard-cut
 * table keeps them as columns in Colunas instead, and the key list and Tabela are edited in step.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust
{
    #region Adjust_Class
    public partial class Adjust
    {
        /// <summary>
        /// Changes FuncTables in place and returns nothing; Config.GearQtde must already hold the
        /// new gear count. Four targets are used: GearQtde - 1 for the gear-change enrichment and
        /// retard tables, GearQtde for the per-gear tables, (GearQtde - 1) * 2 for the gearbox
        /// gear-change table and GearQtde * 2 for the lockup table. When a table's highest key
        /// equals its target, the block leaves it unchanged, even if lower keys are absent.
        /// </summary>
        public void FixGearNumberTables()
        {
            #region GearNumberVerification

            // Candidate keys for tables indexed by gear. Only values up to the target are used, so
            // at most ten gears can be added. For example, GearQtde = 6 with target GearQtde - 1
            // yields 1, 2, 3, 4, 5.
            List<double> LIST_GEARS = new List<double> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            // Candidate keys for the tables whose target is doubled, holding 1..20. With GearQtde
            // = 6, the gear-change target (6 - 1) * 2 = 10 picks 1..10 and the lockup target 6 * 2
            // = 12 picks 1..12.
            List<double> LIST_GEARS_UP_DOWN = new List<double> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };

            {
                // DefaultIfEmpty(0) keeps Max from throwing on a table with no rows. An empty
                // table then counts as highest gear 0, so every gear from 1 to the target is
                // added. Convert.ToInt32 rounds a fractional key to the nearest integer.
                int MaxGear = Convert.ToInt32(FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                // The target here is GearQtde - 1. With GearQtde = 6 and rows {1, 2, 3}, MaxGear 3
                // is below 5, so gears 4 and 5 are added. With rows {1..7}, the else branch runs
                // and removes 6 and 7.
                if (MaxGear < Config.GearQtde - 1)
                {
                    // ToList fixes the set of missing keys before the loop adds to Linhas, so the
                    // Contains filter is not re-evaluated against rows inserted during the loop.
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde - 1).Where(x => FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.Add(gear_to_add[i]);

                        // Each new row gets one entry per existing column, all set to 0, so it has
                        // the same column keys as the rows already in Tabela.
                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.Func_GearChangeEnrichment_NEW_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.Func_GearChangeEnrichment_NEW_Table.Colunas[px], 0);
                        }
                        // Tabela is keyed by the same gear value just added to Linhas, so a lookup
                        // by that row key finds the zero-filled row.
                        FuncTables.Func_GearChangeEnrichment_NEW_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde - 1)
                {
                    // Any row key not in 1..target is selected: keys above the target, and also 0
                    // or fractional keys. ToList copies the matches first because the loop then
                    // removes from the same Linhas collection being filtered.
                    List<double> gears_to_remove = FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde - 1).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        // The key is removed from both Linhas and Tabela so the row list and the
                        // value rows stay in step.
                        FuncTables.Func_GearChangeEnrichment_NEW_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.Func_GearChangeEnrichment_NEW_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // Same add-or-trim procedure as the previous block, applied to the gear-change
                // retard table with the same GearQtde - 1 target.
                int MaxGear = Convert.ToInt32(FuncTables.Gear_Change_Retard_NEW_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < Config.GearQtde - 1)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde - 1).Where(x => FuncTables.Gear_Change_Retard_NEW_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.Gear_Change_Retard_NEW_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.Gear_Change_Retard_NEW_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.Gear_Change_Retard_NEW_Table.Colunas[px], 0);
                        }
                        FuncTables.Gear_Change_Retard_NEW_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde - 1)
                {
                    List<double> gears_to_remove = FuncTables.Gear_Change_Retard_NEW_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde - 1).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.Gear_Change_Retard_NEW_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.Gear_Change_Retard_NEW_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // From here the per-gear tables use GearQtde itself as the target, one row per
                // gear: GearQtde = 6 keeps or creates rows 1..6.
                int MaxGear = Convert.ToInt32(FuncTables.Func_GearEnrich_NEW_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < Config.GearQtde)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.Func_GearEnrich_NEW_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.Func_GearEnrich_NEW_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.Func_GearEnrich_NEW_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.Func_GearEnrich_NEW_Table.Colunas[px], 0);
                        }
                        FuncTables.Func_GearEnrich_NEW_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    // Trimming keeps only keys 1..GearQtde; rows above it, and a row keyed 0, are
                    // dropped.
                    List<double> gears_to_remove = FuncTables.Func_GearEnrich_NEW_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.Func_GearEnrich_NEW_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.Func_GearEnrich_NEW_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // Retard counterpart of the block above, with the same GearQtde target and
                // zero-filled new rows.
                int MaxGear = Convert.ToInt32(FuncTables.Func_GearRetard_NEW_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < Config.GearQtde)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.Func_GearRetard_NEW_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.Func_GearRetard_NEW_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.Func_GearRetard_NEW_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.Func_GearRetard_NEW_Table.Colunas[px], 0);
                        }
                        FuncTables.Func_GearRetard_NEW_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    List<double> gears_to_remove = FuncTables.Func_GearRetard_NEW_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.Func_GearRetard_NEW_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.Func_GearRetard_NEW_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // The target is twice GearQtde - 1: GearQtde = 6 gives (6 - 1) * 2 = 10. Keys come
                // from LIST_GEARS_UP_DOWN, so a target above 20 is filled only up to 20.
                int GEARx2GearChange = (Config.GearQtde - 1) * 2;
                int MaxGear = Convert.ToInt32(FuncTables.AutoGearbox_GearChange_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < GEARx2GearChange)
                {
                    // Missing keys from 1 up to the doubled target are added, each as a zero row
                    // across all current columns.
                    List<double> gear_to_add = LIST_GEARS_UP_DOWN.Where(x => x <= GEARx2GearChange).Where(x => FuncTables.AutoGearbox_GearChange_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.AutoGearbox_GearChange_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.AutoGearbox_GearChange_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.AutoGearbox_GearChange_Table.Colunas[px], 0);
                        }
                        FuncTables.AutoGearbox_GearChange_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > GEARx2GearChange)
                {
                    // Keeps only keys in 1..target of the doubled list. With target 10, rows 11
                    // and 12 left from a seven-gear setup are removed.
                    List<double> gears_to_remove = FuncTables.AutoGearbox_GearChange_Table.Linhas.Where(x => LIST_GEARS_UP_DOWN.Where(y => y <= GEARx2GearChange).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.AutoGearbox_GearChange_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.AutoGearbox_GearChange_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                int MaxGear = Convert.ToInt32(FuncTables.AutoGearbox_LinePress_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                // The target is GearQtde. A table with MaxGear 3 and GearQtde = 5 gains rows 4 and
                // 5.
                if (MaxGear < Config.GearQtde)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.AutoGearbox_LinePress_Table.Linhas.Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.AutoGearbox_LinePress_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.AutoGearbox_LinePress_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.AutoGearbox_LinePress_Table.Colunas[px], 0);
                        }
                        FuncTables.AutoGearbox_LinePress_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    // The extra x > 0 filter keeps rows with key 0 or below when trimming, so only
                    // positive keys outside 1..target are deleted. Example: GearQtde = 4 and rows
                    // {0, 1, 2, 3, 4, 5} removes only 5.
                    List<double> gears_to_remove = FuncTables.AutoGearbox_LinePress_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.AutoGearbox_LinePress_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.AutoGearbox_LinePress_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // The change-trim table follows the line-pressure rules above, including keeping
                // non-positive keys on removal.
                int MaxGear = Convert.ToInt32(FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < Config.GearQtde)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Linhas.Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Colunas[px], 0);
                        }
                        FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    List<double> gears_to_remove = FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.AutoGearbox_LinePress_ChangeTrim_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // The lockup target is twice the gear count rather than twice GearQtde - 1:
                // GearQtde = 6 gives 12, against 10 for the gearbox gear-change table above.
                int GEARx2LockUp = (Config.GearQtde) * 2;
                int MaxGear = Convert.ToInt32(FuncTables.Lockup_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < GEARx2LockUp)
                {
                    // GearQtde = 6 with rows {1..8} adds keys 9 through 12, each zero-filled.
                    List<double> gear_to_add = LIST_GEARS_UP_DOWN.Where(x => x <= GEARx2LockUp).Where(x => FuncTables.Lockup_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.Lockup_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.Lockup_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.Lockup_Table.Colunas[px], 0);
                        }
                        FuncTables.Lockup_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > GEARx2LockUp)
                {
                    // No x > 0 filter is applied here, so a row keyed 0 is also removed whenever
                    // this branch runs.
                    List<double> gears_to_remove = FuncTables.Lockup_Table.Linhas.Where(x => LIST_GEARS_UP_DOWN.Where(y => y <= GEARx2LockUp).Contains(x) == false).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.Lockup_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.Lockup_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // ALS opening table: rows are added without a sign filter, but the removal below
                // spares keys of 0 or less.
                int MaxGear = Convert.ToInt32(FuncTables.ALS_Opening_Table.Linhas.DefaultIfEmpty(0).Max());
                SerializableDictionary<double, double> dict_values;

                if (MaxGear < Config.GearQtde)
                {
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.ALS_Opening_Table.Linhas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.ALS_Opening_Table.Linhas.Add(gear_to_add[i]);

                        dict_values = new SerializableDictionary<double, double>();
                        for (int px = 0; px < FuncTables.ALS_Opening_Table.Colunas.Count; px++)
                        {
                            dict_values.Add(FuncTables.ALS_Opening_Table.Colunas[px], 0);
                        }
                        FuncTables.ALS_Opening_Table.Tabela.Add(gear_to_add[i], dict_values);
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    // Trimming spares non-positive keys. With GearQtde = 3 and rows {0, 1, 2, 3,
                    // 4}, only 4 is removed.
                    List<double> gears_to_remove = FuncTables.ALS_Opening_Table.Linhas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.ALS_Opening_Table.Linhas.Remove(gears_to_remove[i]);
                        FuncTables.ALS_Opening_Table.Tabela.Remove(gears_to_remove[i]);
                    }
                }
            }

            {
                // Here gears are columns, not rows: MaxGear is read from Colunas, and each row in
                // Tabela is widened or narrowed. No dict_values is needed because no new rows are
                // created.
                int MaxGear = Convert.ToInt32(FuncTables.HardCut_Gear_Table.Colunas.DefaultIfEmpty(0).Max());

                if (MaxGear < Config.GearQtde)
                {
                    // With GearQtde = 6 and columns {1..4}, columns 5 and 6 are added.
                    List<double> gear_to_add = LIST_GEARS.Where(x => x <= Config.GearQtde).Where(x => FuncTables.HardCut_Gear_Table.Colunas.Contains(x) == false).ToList();
                    for (int i = 0; i < gear_to_add.Count; i++)
                    {
                        FuncTables.HardCut_Gear_Table.Colunas.Add(gear_to_add[i]);

                        // Adding to each row's inner dictionary leaves Tabela's own key set, which
                        // is being enumerated, unchanged. New cells start at Config.MaxRPM rather
                        // than 0.
                        foreach (double line in FuncTables.HardCut_Gear_Table.Tabela.Keys)
                        {
                            FuncTables.HardCut_Gear_Table.Tabela[line].Add(gear_to_add[i], Config.MaxRPM);
                        }
                    }
                }
                else if (MaxGear > Config.GearQtde)
                {
                    // Positive column keys outside 1..GearQtde are dropped; a column keyed 0 or
                    // below stays.
                    List<double> gears_to_remove = FuncTables.HardCut_Gear_Table.Colunas.Where(x => LIST_GEARS.Where(y => y <= Config.GearQtde).Contains(x) == false).Where(x => x > 0).ToList();
                    for (int i = 0; i < gears_to_remove.Count; i++)
                    {
                        FuncTables.HardCut_Gear_Table.Colunas.Remove(gears_to_remove[i]);

                        // Each row loses the removed column, so no row keeps a cell for a column
                        // that Colunas no longer lists.
                        foreach (double line in FuncTables.HardCut_Gear_Table.Tabela.Keys)
                        {
                            FuncTables.HardCut_Gear_Table.Tabela[line].Remove(gears_to_remove[i]);
                        }
                    }
                }
            }
            #endregion
        }
    }
    #endregion
}
