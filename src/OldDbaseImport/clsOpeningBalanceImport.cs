/*
 * Imports opening balances from old dBase account tables into FAT entries. Three year-suffixed
 * tables (AMS, CMS, DMS) are read with their code and three balance columns renamed to a common
 * set and stacked into one table. Each code is then mapped to a party id through the AMS_OLD
 * table. For every mapped code, each nonzero balance becomes one opening-balance FAT entry dated
 * the day before clsStaticMember.STDT, under one of three firm types, so
 * clsDbaseImportStaticMember.dBaseYear, clsStaticMember.M_ID and STDT must be set before calling.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.OldDbaseImport
{
    class clsOpeningBalanceImport
    {
        internal void Import()
        {
            try
            {
                clsDbaseImportQueryClassDbase dv = new clsDbaseImportQueryClassDbase();

                // The aliases give all three queries the same column names, so the merges below
                // stack their rows into one four-column table instead of adding separate columns.
                DataTable dtAMSData = dv.GetDataTableDbf("SELECT A_CODE AS [CODE],OP_BAL AS [OP_COMP1],CP_BAL AS [OP_COMP2],AP_BAL AS [OP_COMP3] FROM AMS" + clsDbaseImportStaticMember.dBaseYear);
                DataTable dtCMSData = dv.GetDataTableDbf("SELECT C_CODE AS [CODE],OP_BAL_VAL AS [OP_COMP1],CP_BAL_VAL AS [OP_COMP2],AP_BAL_VAL AS [OP_COMP3] FROM CMS" + clsDbaseImportStaticMember.dBaseYear);
                DataTable dtDMSData = dv.GetDataTableDbf("SELECT D_CODE AS [CODE],OP_BAL_VAL AS [OP_COMP1],CP_BAL_VAL AS [OP_COMP2],AP_BAL_VAL AS [OP_COMP3] FROM DMS" + clsDbaseImportStaticMember.dBaseYear);

                // Merging into an empty table with no primary key takes the schema from the first
                // source and appends rows, so a code found in two tables yields two rows and two
                // sets of entries.
                DataTable dtData = new DataTable();
                dtData.Merge(dtAMSData);
                dtData.Merge(dtCMSData);
                dtData.Merge(dtDMSData);

                AMS_OLD amsOld = new AMS_OLD();
                // Loaded once and reused for every code lookup in the loop.
                DataTable dtAMSOld = amsOld.SelectAllAMS_OLD();

                if (dtData.Rows.Count > 0)
                {
                    // One FAT object is reused for every save and keeps its last field values, so
                    // each save must set every field that differs between entries, as F_COMP,
                    // DBT_CDT and AMOUNT are below.
                    FAT objFAT = new FAT();
                    DataRow dr;
                    decimal OP_COMP1 = 0;
                    decimal OP_COMP2 = 0;
                    decimal OP_COMP3 = 0;
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        dr = dtData.Rows[i];
                        // A null balance reads as 0 and so produces no entry.
                        OP_COMP1 = dr["OP_COMP1"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OP_COMP1"]);
                        OP_COMP2 = dr["OP_COMP2"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OP_COMP2"]);
                        OP_COMP3 = dr["OP_COMP3"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["OP_COMP3"]);

                        objFAT.M_ID = clsStaticMember.M_ID;
                        objFAT.F_DATE = clsStaticMember.STDT.AddDays(-1);
                        objFAT.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAMSOld, dr["CODE"].ToString());
                        // A code with no matching party gives 0; its balances are not saved.
                        if (objFAT.A_CODE == 0) continue;
                        objFAT.ENTRY = clsFatStaticMember.OPENING_BALANCE;
                        objFAT.PARTICULAR = "";

                        // A positive balance is saved as credit 'C' and a negative one as debit
                        // 'D', with AMOUNT keeping the sign as read: an OP_COMP1 of -250 saves
                        // DBT_CDT 'D' and AMOUNT -250, while an OP_COMP2 of 0 saves nothing.
                        if (OP_COMP1 != 0)
                        {
                            objFAT.F_COMP = clsBnameEntryMember.F_STTYPE_PAKKA_1;
                            if (OP_COMP1 > 0)
                            {
                                objFAT.DBT_CDT = 'C';
                            }
                            else
                            {
                                objFAT.DBT_CDT = 'D';
                            }

                            objFAT.AMOUNT = OP_COMP1;
                            objFAT.SaveFAT();
                        }
                        if (OP_COMP2 != 0)
                        {
                            objFAT.F_COMP = clsBnameEntryMember.F_STTYPE_ESTIMATE;

                            if (OP_COMP2 > 0)
                            {
                                objFAT.DBT_CDT = 'C';
                            }
                            else
                            {
                                objFAT.DBT_CDT = 'D';
                            }

                            objFAT.AMOUNT = OP_COMP2;
                            objFAT.SaveFAT();
                        }
                        if (OP_COMP3 != 0)
                        {
                            objFAT.F_COMP = clsBnameEntryMember.F_STTYPE_PAKKA_2;
                            if (OP_COMP3 > 0)
                            {
                                objFAT.DBT_CDT = 'C';
                            }
                            else
                            {
                                objFAT.DBT_CDT = 'D';
                            }

                            objFAT.AMOUNT = OP_COMP3;
                            objFAT.SaveFAT();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one inside SaveFAT, stops the whole import and shows the
                // full exception text; entries saved before it are not undone here.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
