/*
 * Imports parties from DBF files: each row of ORDER.DBF becomes a party saved through AMS, and the
 * new id is stored in AMS_OLD against the row's ORDNO; the purchase import reads AMS_OLD back to
 * resolve party codes. ACGROUP.DBF feeds the group lookup in getBalId that picks the balance head.
 * Both tables are trimmed before use. Progress goes through a shared status string and
 * ReportProgress; a failing row shows its error and the loop moves on, while a failure reading the
 * files ends the import.
 */
using GstBilling.AppClass;
using GstBilling.DataImport;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.OldDbaseImport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbfReader;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    class clsPartyMasterMargImport
    {

        /// <summary>
        /// Linear scan that returns true when any item's DBFCODE equals acode exactly, case
        /// included; an empty list gives false.
        /// </summary>
        private bool IsCodeIsFixCode(string acode, List<clsACODE> objAmsList)
        {
            for (int i = 0; i < objAmsList.Count; i++)
            {
                if (objAmsList[i].DBFCODE == acode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ReportProgress is called for every row, so bg must be set up to report progress.
        /// </summary>
        internal void ImportDms(BackgroundWorker bg)
        {
            try
            {
                DataTable dtPartyMaster = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "ORDER.DBF");
                DataTable dtAcgroup = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "ACGROUP.DBF");
                dtPartyMaster = clsDataTableWork.trimColumnValue(dtPartyMaster);
                dtAcgroup = clsDataTableWork.trimColumnValue(dtAcgroup);
                // One AMS and one AMS_OLD instance serve all rows, so any field not assigned on a
                // row keeps the previous row's value.
                AMS objNewAms = new AMS();
                AMS_OLD objOldAms = new AMS_OLD();

                if (dtPartyMaster.Rows.Count > 0)
                {
                    for (int i = 0; i < dtPartyMaster.Rows.Count; i++)
                    {
                        clsMargDataImportStaticMember.StatusStrOfImport = "Party Master : " + i.ToString() + "/" + dtPartyMaster.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);
                        try
                        {
                            DataRow dr = dtPartyMaster.Rows[i];
                            // A missing DLNO becomes ' , ', which the comma split below turns into
                            // two empty licence numbers; a missing SCODE becomes the same text and
                            // goes on to the group lookup in getBalId.
                            string scode = dr["SCODE"] == DBNull.Value ? " , " : dr["SCODE"].ToString().Trim();
                            string add = dr["PARADD"] == DBNull.Value ? "" : dr["PARADD"].ToString();
                            string dls = dr["DLNO"] == DBNull.Value ? " , " : dr["DLNO"].ToString();


                            {
                                {
                                    objNewAms.M_ID = clsStaticMember.M_ID;
                                    objNewAms.BAL_ID = getBalId(dtAcgroup, scode);
                                    objNewAms.A_NAME = dr["PARNAM"].ToString().Trim();
                                    objNewAms.A_ADR = add.Trim();
                                    objNewAms.A_CITY = dr["CITY"] == DBNull.Value ? "" : Convert.ToString(dr["CITY"]).Trim();
                                    objNewAms.A_DIST = dr["PARADD2"] == DBNull.Value ? "" : Convert.ToString(dr["PARADD2"]).Trim();//PARADD2
                                    objNewAms.A_AREA = dr["AREA"] == DBNull.Value ? "" : Convert.ToString(dr["AREA"]).Trim();
                                    // The two licence numbers are the first two pieces after
                                    // splitting on a comma, or else on a space: 'A1, B2' and 'A1
                                    // B2' both give A1 and B2, extra pieces are dropped, and a
                                    // value with neither goes whole into A_DL_NO.
                                    if (dls.Contains(","))
                                    {
                                        objNewAms.A_DL_NO = dls.Split(',')[0].Trim();
                                        objNewAms.A_DL_NO2 = dls.Split(',')[1].Trim();
                                    }
                                    else if (dls.Contains(" "))
                                    {
                                        objNewAms.A_DL_NO = dls.Split(' ')[0].Trim();
                                        objNewAms.A_DL_NO2 = dls.Split(' ')[1].Trim();
                                    }
                                    else
                                    {
                                        objNewAms.A_DL_NO = dls.Trim();
                                        objNewAms.A_DL_NO2 = "";
                                    }

                                    objNewAms.A_GSTIN = dr["GSTNO"] == DBNull.Value ? "" : dr["GSTNO"].ToString().Trim();
                                    if (objNewAms.A_GSTIN.Length > 16)
                                    {
                                        objNewAms.A_GSTIN = objNewAms.A_GSTIN.Substring(0, 16);
                                    }
                                    objNewAms.A_OTHRID = "";
                                    objNewAms.A_PH_OFF = dr["PHONE1"] == DBNull.Value ? "" : Convert.ToString(dr["PHONE1"]).Trim();
                                    objNewAms.A_MOBILE = dr["PHONE4"] == DBNull.Value ? "" : Convert.ToString(dr["PHONE4"]).Trim();
                                    objNewAms.A_EMAIL = "";
                                    objNewAms.A_PIN = "";
                                    objNewAms.A_FOODLIC = "";

                                    // The state comes from the first two GSTIN characters, e.g. a
                                    // GSTIN starting 19 looks up state code 19; an empty GSTIN or
                                    // a non-numeric prefix falls back to the firm's own
                                    // STATE_CODE. A one-character GSTIN matches neither branch and
                                    // leaves STATE_CD as it was.
                                    if (!string.IsNullOrEmpty(objNewAms.A_GSTIN.Trim()))
                                    {
                                        string stateCode = objNewAms.A_GSTIN;
                                        if (stateCode.Length >= 2)
                                        {
                                            stateCode = stateCode.Substring(0, 2);
                                            int intStateCode = 0;
                                            bool success = int.TryParse(stateCode, out intStateCode);

                                            if (success)
                                            {
                                                objNewAms.STATE_CD = clsStaticMember.getStateIdByCode(intStateCode);
                                            }
                                            else
                                            {
                                                objNewAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        objNewAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                    }

                                    objNewAms.IS_ACT = true;

                                    int ams_id = objNewAms.SaveAMS_Import();
                                    // Only a positive id counts as saved; otherwise no AMS_OLD
                                    // mapping is written for this row.
                                    if (ams_id > 0)
                                    {
                                        objOldAms.AMS_CODE = dr["ORDNO"].ToString();;
                                        objOldAms.AMS_ID = ams_id;
                                        objOldAms.SaveAMS_OLD();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Picks a balance head: codes starting with D or d give 9, e.g. 'd12' gives 9. Otherwise
        /// the code is matched case-insensitively against ORDNO in dt, that row's PARNAM is taken,
        /// and the first dtBal row whose trimmed F_HEADS contains the upper-cased name gives the
        /// ID. Any failure, such as an empty code, no matching row or a null field, is swallowed
        /// and 11 is returned.
        /// </summary>
        internal int getBalId(DataTable dt,string scode)
        {
            int bal_id = 11;
            try
            {
                if (scode.ToUpper()[0] == 'D')//Debtors
                {
                    bal_id = 9;//sundry Debtors
                }
                else
                {
                    String narr = dt.AsEnumerable().Where(r => r.Field<string>("ORDNO").Trim().ToUpper() == scode.ToUpper()).Select(r => r.Field<string>("PARNAM")).First().Trim();
                    bal_id = clsStaticMember.dtBal.AsEnumerable().Where(r => r.Field<string>("F_HEADS").Trim().Contains(narr.ToUpper())).Select(r => r.Field<Int32>("ID")).First();

                }
            }
            catch (Exception)
            {

            }
            return bal_id;
        }
    }
}
