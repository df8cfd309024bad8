/*
 * Copies party masters from older dBase tables into the AMS account master. For each new account
 * it records the old code and the new ID through AMS_OLD. ImportAms first saves the fixed code
 * pairs from clsACODE.ListFill, then imports AMS rows whose code is not in that list. ImportBms,
 * ImportCms and ImportDms each import one more source table. Each method reads through
 * clsDbaseImportQueryClassDbase with the table name suffixed by
 * clsDbaseImportStaticMember.dBaseYear, reuses one AMS and one AMS_OLD object for all its rows,
 * and appends the old code in brackets to the account name. The three later methods catch errors
 * per row, so a bad record is reported and skipped, while any error in ImportAms ends that whole
 * import.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace GstBilling.OldDbaseImport
{
    class clsPartyMasterImport
    {
        internal void ImportAms(BackgroundWorker bg)
        {
            try
            {
                // Each pair links an old dBase code (DBFCODE) to an existing SQL ID (SQLCODE). The
                // pairs are saved before anything else, and the same list is passed to
                // IsCodeIsFixCode below to skip those codes.
                List<clsACODE> objAmsList = clsACODE.ListFill();
                AMS_OLD objAmsOld = new DbClass.AMS_OLD();
                for (int i = 0; i < objAmsList.Count; i++)
                {
                    objAmsOld.AMS_CODE = objAmsList[i].DBFCODE;
                    // A SQLCODE that Convert.ToInt32 cannot parse throws into the outer catch,
                    // which stops the rest of this import.
                    objAmsOld.AMS_ID = Convert.ToInt32(objAmsList[i].SQLCODE);
                    objAmsOld.SaveAMS_OLD();
                }


                bool bIsAMSGSTINBlank = false;
                clsDbaseImportQueryClassDbase objOledb = new clsDbaseImportQueryClassDbase();
                // The table name is AMS followed by dBaseYear, so the same query reads the table
                // for the chosen year.
                DataTable dtAMS = objOledb.GetDataTableDbf("SELECT A_CODE,A_NAME,D_ADDRESS1,D_ADDRESS2,F_GSTIN,F_RSCHE FROM AMS" + clsDbaseImportStaticMember.dBaseYear);
                // When the first query returns no rows, it is run again without F_GSTIN, and the
                // flag makes every imported GSTIN empty.
                if (dtAMS.Rows.Count == 0)
                {
                    bIsAMSGSTINBlank = true;
                    dtAMS = objOledb.GetDataTableDbf("SELECT A_CODE,A_NAME,D_ADDRESS1,D_ADDRESS2,F_RSCHE FROM AMS" + clsDbaseImportStaticMember.dBaseYear);
                }

                // Every property assigned below is set again on each row, so no value carries over
                // from the previous record.
                AMS objAms = new AMS();
                for (int i = 0; i < dtAMS.Rows.Count; i++)
                {
                    DataRow dr = dtAMS.Rows[i];
                    // Codes in the fixed list already got their AMS_OLD mapping in the first loop,
                    // so no new AMS record is made for them.
                    if (IsCodeIsFixCode(dr["A_CODE"].ToString(), objAmsList) == false)
                    {
                        // Null address parts become empty strings. A_ADR joins the two parts with
                        // one space, so two empty parts give a single space.
                        string add1 = dr["D_ADDRESS1"] == DBNull.Value ? "" : dr["D_ADDRESS1"].ToString();
                        string add2 = dr["D_ADDRESS2"] == DBNull.Value ? "" : dr["D_ADDRESS2"].ToString();

                        if (dr["A_NAME"] != DBNull.Value)
                        {
                            objAms.M_ID = clsStaticMember.M_ID;
                            // If RSCHE is NULL or 0, BAL_ID is 5. If RSCHE is non-zero but the
                            // lookup returns 0, BAL_ID is also 5. Otherwise BAL_ID is the
                            // looked-up ID.
                            int RSCHE = dr["F_RSCHE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_RSCHE"]);
                            if (RSCHE != 0)
                            {
                                objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(RSCHE);
                                if (objAms.BAL_ID == 0)
                                {
                                    objAms.BAL_ID = 5;
                                }
                            }
                            else
                            {
                                objAms.BAL_ID = 5;
                            }
                            // The old code is kept in the name, e.g. name "ABC TRADERS" with code
                            // "A12" gives "ABC TRADERS[A12]".
                            objAms.A_NAME = (string)dr["A_NAME"] + "[" + dr["A_CODE"].ToString() + "]";
                            objAms.A_ADR = add1 + " " + add2;
                            objAms.A_CITY = "";
                            objAms.A_DIST = "";
                            objAms.A_AREA = "";
                            objAms.A_DL_NO = "";
                            objAms.A_DL_NO2 = "";
                            if (bIsAMSGSTINBlank)
                            {
                                objAms.A_GSTIN = "";
                            }
                            else
                            {
                                objAms.A_GSTIN = dr["F_GSTIN"] == DBNull.Value ? "" : (string)dr["F_GSTIN"];
                            }
                            objAms.A_OTHRID = "";
                            objAms.A_PH_OFF = "";
                            objAms.A_MOBILE = "";
                            objAms.A_EMAIL = "";
                            objAms.A_PIN = "";
                            objAms.A_FOODLIC = "";
                            // Unlike the other three imports, this one never derives the state
                            // from GSTIN, so every AMS row gets the company's state.
                            objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                            // The old-to-new mapping is saved only when the save returns a
                            // positive ID.
                            int AMS_ID = objAms.SaveAMS_Import();
                            if (AMS_ID > 0)
                            {
                                objAmsOld.AMS_CODE = (string)dr["A_CODE"];
                                objAmsOld.AMS_ID = AMS_ID;
                                objAmsOld.SaveAMS_OLD();
                            }
                        }
                        else
                        {
                            // This modal message appears once for each row with no name, and that
                            // row is skipped.
                            MessageBox.Show("A_NAME IS BLANK");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Compares each code with string ==, which is an exact, case-sensitive match, so a code
        /// that differs only in case or trailing spaces is not treated as fixed.
        /// </summary>
        bool IsCodeIsFixCode(string acode, List<clsACODE> objAmsList)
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

        internal void ImportBms(BackgroundWorker bg)
        {
            // dr is declared outside the row loop so the per-row catch can put the failing row's
            // B_NAME in its message.
            DataRow dr = null;
            try
            {
                clsDbaseImportQueryClassDbase objOledb = new clsDbaseImportQueryClassDbase();
                DataTable dtBMS = objOledb.GetDataTableDbf("SELECT B_CODE,B_NAME,D_ADDRESS1,D_ADDRESS2,CITY,DISTRICT,F_AREA,D_L_NO,D_L_NO_2,F_GSTIN,F_OTHERID,PH_NO_OFF,F_MOBILE,F_EMAIL,PIN,F_FOODLIC,F_STATCD FROM BMS" + clsDbaseImportStaticMember.dBaseYear);
                AMS objAms = new AMS();
                AMS_OLD objAmsOld = new AMS_OLD();
                if (dtBMS.Rows.Count > 0)
                {
                    for (int i = 0; i < dtBMS.Rows.Count; i++)
                    {
                        // The counter is zero-based, e.g. 250 rows show "BMS : 0/250" for the
                        // first row up to "BMS : 249/250" for the last.
                        clsDbaseImportStaticMember.StatusStrOfImport = "BMS" + " : " + i.ToString() + "/" + dtBMS.Rows.Count.ToString();
                        // Both progress arguments are zero, so the status text reaches the caller
                        // only through the static StatusStrOfImport.
                        bg.ReportProgress(0, (int)0);
                        try
                        {
                            dr = dtBMS.Rows[i];
                            if (dr["B_NAME"] != DBNull.Value)
                            {
                                string add3 = dr["D_ADDRESS1"] == DBNull.Value ? "" : dr["D_ADDRESS1"].ToString();
                                string add5 = dr["D_ADDRESS2"] == DBNull.Value ? "" : dr["D_ADDRESS2"].ToString();
                                objAms.M_ID = clsStaticMember.M_ID;
                                // Every BMS row gets the same fixed BAL_ID, 11.
                                objAms.BAL_ID = 11;
                                objAms.A_NAME = (string)dr["B_NAME"] + "[" + dr["B_CODE"].ToString() + "]";
                                objAms.A_ADR = add3 + " " + add5;
                                objAms.A_CITY = dr["CITY"] == DBNull.Value ? "" : Convert.ToString(dr["CITY"]);
                                objAms.A_DIST = dr["DISTRICT"] == DBNull.Value ? "" : Convert.ToString(dr["DISTRICT"]);
                                objAms.A_AREA = dr["F_AREA"] == DBNull.Value ? "" : Convert.ToString(dr["F_AREA"]);
                                objAms.A_DL_NO = dr["D_L_NO"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO"]);
                                objAms.A_DL_NO2 = dr["D_L_NO_2"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO_2"]);
                                objAms.A_GSTIN = dr["F_GSTIN"] == DBNull.Value ? "" : (string)dr["F_GSTIN"];
                                // Longer values keep their first 16 characters, e.g. an
                                // 18-character value loses its last two.
                                if (objAms.A_GSTIN.Length > 16)
                                {
                                    objAms.A_GSTIN = objAms.A_GSTIN.Substring(0, 16);
                                }
                                objAms.A_OTHRID = dr["F_OTHERID"] == DBNull.Value ? "" : (string)dr["F_OTHERID"];
                                objAms.A_PH_OFF = dr["PH_NO_OFF"] == DBNull.Value ? "" : Convert.ToString(dr["PH_NO_OFF"]);
                                objAms.A_MOBILE = dr["F_MOBILE"] == DBNull.Value ? "" : Convert.ToString(dr["F_MOBILE"]);
                                objAms.A_EMAIL = dr["F_EMAIL"] == DBNull.Value ? "" : Convert.ToString(dr["F_EMAIL"]);
                                objAms.A_PIN = dr["PIN"] == DBNull.Value ? "" : Convert.ToString(dr["PIN"]);
                                // A PIN longer than six characters is replaced by "0", e.g.
                                // "5600011" becomes "0"; shorter PINs are kept as they are.
                                if (objAms.A_PIN.Length > 6)
                                {
                                    objAms.A_PIN = "0";
                                }
                                objAms.A_FOODLIC = dr["F_FOODLIC"] == DBNull.Value ? "" : Convert.ToString(dr["F_FOODLIC"]);
                                // The company's state is assigned first, so it stays in place
                                // whenever the overrides below do not apply.
                                objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                // The first two characters of the GSTIN choose the state, e.g.
                                // "29..." gives getStateIdByCode(29). Because F_STATCD is checked
                                // only in the else branch, it is used only when GSTIN is empty,
                                // never when GSTIN has a non-numeric prefix.
                                if (string.IsNullOrEmpty(objAms.A_GSTIN) == false)
                                {
                                    string sValue = objAms.A_GSTIN;
                                    if (sValue.Length >= 2)
                                    {
                                        sValue = sValue.Substring(0, 2);
                                        int iSTATECD = 0;
                                        bool result = int.TryParse(sValue, out iSTATECD);
                                        // If the GSTIN prefix is not numeric, STATE_CD is not set
                                        // again and keeps the company's state assigned above.
                                        if (result)
                                        {
                                            objAms.STATE_CD = clsStaticMember.getStateIdByCode(iSTATECD);
                                        }
                                    }
                                }
                                else if (dr["F_STATCD"] != DBNull.Value && dr["F_STATCD"].ToString() != "")
                                {
                                    // A non-numeric F_STATCD makes Convert.ToInt32 throw, and the
                                    // per-row catch then skips this record.
                                    objAms.STATE_CD = clsStaticMember.getStateIdByCode(Convert.ToInt32(dr["F_STATCD"]));
                                }
                                int AMS_ID = objAms.SaveAMS_Import();
                                if (AMS_ID > 0)
                                {
                                    objAmsOld.AMS_CODE = (string)dr["B_CODE"];
                                    objAmsOld.AMS_ID = AMS_ID;
                                    objAmsOld.SaveAMS_OLD();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The row's B_NAME is shown alongside the exception so the user can
                            // tell which record failed.
                            if (dr != null)
                            {
                                MessageBox.Show(dr["B_NAME"].ToString() + ":" + ex.ToString());
                            }
                            else
                            {
                                MessageBox.Show(ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same steps as ImportBms but with BAL_ID 9, empty A_AREA and A_OTHRID, no PIN
        /// length limit and no F_STATCD fallback.
        /// </summary>
        internal void ImportCms(BackgroundWorker bg)
        {
            try
            {
                clsDbaseImportQueryClassDbase objOledb = new clsDbaseImportQueryClassDbase();
                // F_FOODLIC is selected as a constant empty string, so every CMS account gets an
                // empty A_FOODLIC.
                DataTable dtCMS = objOledb.GetDataTableDbf("SELECT C_CODE,C_NAME,D_ADDRESS1,D_ADDRESS2,CITY,DISTRICT,D_L_NO,D_L_NO_2,F_GSTIN,PH_NO_OFF,F_MOBILE,F_EMAIL,PIN,'' AS F_FOODLIC FROM CMS" + clsDbaseImportStaticMember.dBaseYear);
                AMS objAms = new AMS();
                AMS_OLD objAmsOld = new AMS_OLD();
                if (dtCMS.Rows.Count > 0)
                {
                    for (int i = 0; i < dtCMS.Rows.Count; i++)
                    {
                        // Zero-based status counter, the same as in the BMS import, with the
                        // prefix "CMS".
                        clsDbaseImportStaticMember.StatusStrOfImport = "CMS" + " : " + i.ToString() + "/" + dtCMS.Rows.Count.ToString();
                        bg.ReportProgress(0, (int)0);
                        try
                        {
                            DataRow dr = dtCMS.Rows[i];
                            if (dr["C_NAME"] != DBNull.Value)
                            {
                                string add3 = dr["D_ADDRESS1"] == DBNull.Value ? "" : dr["D_ADDRESS1"].ToString();
                                string add5 = dr["D_ADDRESS2"] == DBNull.Value ? "" : dr["D_ADDRESS2"].ToString();
                                objAms.M_ID = clsStaticMember.M_ID;
                                objAms.BAL_ID = 9;
                                objAms.A_NAME = (string)dr["C_NAME"] + "[" + dr["C_CODE"].ToString() + "]";
                                objAms.A_ADR = add3 + " " + add5;
                                objAms.A_CITY = dr["CITY"] == DBNull.Value ? "" : Convert.ToString(dr["CITY"]);
                                objAms.A_DIST = dr["DISTRICT"] == DBNull.Value ? "" : Convert.ToString(dr["DISTRICT"]);
                                objAms.A_AREA = "";
                                objAms.A_DL_NO = dr["D_L_NO"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO"]);
                                objAms.A_DL_NO2 = dr["D_L_NO_2"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO_2"]);
                                objAms.A_GSTIN = dr["F_GSTIN"] == DBNull.Value ? "" : (string)dr["F_GSTIN"];
                                objAms.A_OTHRID = "";
                                if (objAms.A_GSTIN.Length > 16)
                                {
                                    objAms.A_GSTIN = objAms.A_GSTIN.Substring(0, 16);
                                }
                                objAms.A_PH_OFF = dr["PH_NO_OFF"] == DBNull.Value ? "" : Convert.ToString(dr["PH_NO_OFF"]);
                                objAms.A_MOBILE = dr["F_MOBILE"] == DBNull.Value ? "" : Convert.ToString(dr["F_MOBILE"]);
                                objAms.A_EMAIL = dr["F_EMAIL"] == DBNull.Value ? "" : Convert.ToString(dr["F_EMAIL"]);
                                objAms.A_PIN = dr["PIN"] == DBNull.Value ? "" : Convert.ToString(dr["PIN"]);
                                objAms.A_FOODLIC = dr["F_FOODLIC"] == DBNull.Value ? "" : Convert.ToString(dr["F_FOODLIC"]);
                                objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                // The state can come only from the GSTIN prefix; if GSTIN is empty
                                // or its prefix is not numeric, the company's state stays.
                                if (string.IsNullOrEmpty(objAms.A_GSTIN) == false)
                                {
                                    string sValue = objAms.A_GSTIN;
                                    if (sValue.Length >= 2)
                                    {
                                        sValue = sValue.Substring(0, 2);
                                        int iSTATECD = 0;
                                        bool result = int.TryParse(sValue, out iSTATECD);
                                        if (result)
                                        {
                                            objAms.STATE_CD = clsStaticMember.getStateIdByCode(iSTATECD);
                                        }
                                    }
                                }
                                // The mapping is saved under C_CODE only when the save returns a
                                // positive ID.
                                int AMS_ID = objAms.SaveAMS_Import();
                                if (AMS_ID > 0)
                                {
                                    objAmsOld.AMS_CODE = (string)dr["C_CODE"];
                                    objAmsOld.AMS_ID = AMS_ID;
                                    objAmsOld.SaveAMS_OLD();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This message holds only the exception text, so it does not say which
                            // row failed.
                            MessageBox.Show(ex.ToString());
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same steps as ImportBms, including the F_STATCD fallback, but with no PIN
        /// length limit.
        /// </summary>
        internal void ImportDms(BackgroundWorker bg)
        {
            try
            {
                clsDbaseImportQueryClassDbase objOledb = new clsDbaseImportQueryClassDbase();
                // The concatenated pieces form one column list, the same as the BMS query but for
                // the DMS table with D_ prefixed keys.
                DataTable dtDMS = objOledb.GetDataTableDbf("SELECT D_CODE,D_NAME,D_ADDRESS1,D_ADDRESS2,CITY,DISTRICT,F_AREA,D_L_NO" +
                    "," + "D_L_NO_2,F_GSTIN,F_OTHERID,PH_NO_OFF,F_MOBILE,F_EMAIL,PIN,F_FOODLIC,F_STATCD FROM DMS" + clsDbaseImportStaticMember.dBaseYear);
                AMS objAms = new AMS();
                AMS_OLD objAmsOld = new AMS_OLD();
                if (dtDMS.Rows.Count > 0)
                {
                    for (int i = 0; i < dtDMS.Rows.Count; i++)
                    {
                        // Zero-based status counter, with the prefix "DMS".
                        clsDbaseImportStaticMember.StatusStrOfImport = "DMS" + " : " + i.ToString() + "/" + dtDMS.Rows.Count.ToString();
                        bg.ReportProgress(0, (int)0);
                        try
                        {
                            DataRow dr = dtDMS.Rows[i];
                            // M_ID and BAL_ID are set before the name check, so they are also set
                            // on rows that are then skipped for a missing name.
                            objAms.M_ID = clsStaticMember.M_ID;
                            objAms.BAL_ID = 11;
                            if (dr["D_NAME"] != DBNull.Value)
                            {
                                string add3 = dr["D_ADDRESS1"] == DBNull.Value ? "" : dr["D_ADDRESS1"].ToString();
                                string add5 = dr["D_ADDRESS2"] == DBNull.Value ? "" : dr["D_ADDRESS2"].ToString();
                                objAms.A_NAME = (string)dr["D_NAME"] + "[" + dr["D_CODE"].ToString() + "]";
                                objAms.A_ADR = add3 + " " + add5;
                                objAms.A_CITY = dr["CITY"] == DBNull.Value ? "" : Convert.ToString(dr["CITY"]);
                                objAms.A_DIST = dr["DISTRICT"] == DBNull.Value ? "" : Convert.ToString(dr["DISTRICT"]);
                                objAms.A_AREA = dr["F_AREA"] == DBNull.Value ? "" : Convert.ToString(dr["F_AREA"]);
                                objAms.A_DL_NO = dr["D_L_NO"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO"]);
                                objAms.A_DL_NO2 = dr["D_L_NO_2"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO_2"]);
                                objAms.A_GSTIN = dr["F_GSTIN"] == DBNull.Value ? "" : (string)dr["F_GSTIN"];
                                if (objAms.A_GSTIN.Length > 16)
                                {
                                    objAms.A_GSTIN = objAms.A_GSTIN.Substring(0, 16);
                                }
                                objAms.A_OTHRID = dr["F_OTHERID"] == DBNull.Value ? "" : (string)dr["F_OTHERID"];
                                objAms.A_PH_OFF = dr["PH_NO_OFF"] == DBNull.Value ? "" : Convert.ToString(dr["PH_NO_OFF"]);
                                objAms.A_MOBILE = dr["F_MOBILE"] == DBNull.Value ? "" : Convert.ToString(dr["F_MOBILE"]);
                                objAms.A_EMAIL = dr["F_EMAIL"] == DBNull.Value ? "" : Convert.ToString(dr["F_EMAIL"]);
                                objAms.A_PIN = dr["PIN"] == DBNull.Value ? "" : Convert.ToString(dr["PIN"]);
                                objAms.A_FOODLIC = dr["F_FOODLIC"] == DBNull.Value ? "" : Convert.ToString(dr["F_FOODLIC"]);

                                objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                // The GSTIN prefix wins over F_STATCD whenever GSTIN is not empty,
                                // the same as in the BMS import.
                                if (string.IsNullOrEmpty(objAms.A_GSTIN) == false)
                                {
                                    string sValue = objAms.A_GSTIN;
                                    if (sValue.Length >= 2)
                                    {
                                        sValue = sValue.Substring(0, 2);
                                        int iSTATECD = 0;
                                        bool result = int.TryParse(sValue, out iSTATECD);
                                        if (result)
                                        {
                                            objAms.STATE_CD = clsStaticMember.getStateIdByCode(iSTATECD);
                                        }
                                    }
                                }
                                else if (dr["F_STATCD"] != DBNull.Value && dr["F_STATCD"].ToString() != "")
                                {
                                    // A non-numeric F_STATCD throws here, and the per-row catch
                                    // below shows the error and moves on to the next row.
                                    objAms.STATE_CD = clsStaticMember.getStateIdByCode(Convert.ToInt32(dr["F_STATCD"]));
                                }
                                // A positive ID links D_CODE to the new account through AMS_OLD.
                                int AMS_ID = objAms.SaveAMS_Import();
                                if (AMS_ID > 0)
                                {
                                    objAmsOld.AMS_CODE = (string)dr["D_CODE"];
                                    objAmsOld.AMS_ID = AMS_ID;
                                    objAmsOld.SaveAMS_OLD();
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
