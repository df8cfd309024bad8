/*
 * Runs database and configuration maintenance tasks as independent static entry points; none of
 * them calls another, so the caller sets their order. Most repairs follow one pattern: a SELECT
 * loads the target rows into a DataTable, then one UPDATE or DELETE is sent per row through
 * clsQueryClass, with values spliced into the SQL text. Bulk steps instead send one
 * multi-statement batch, or run an embedded resource script split on GO lines. Several tasks read
 * shared values from clsStaticMember (M_ID, STDT, ENDDT, dtHsnLst, dtPin), so those must be loaded
 * before the tasks are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.Setting
{
    /*Update Database*/
    class clsUpdateDatabase
    {
        /*Escape a value for use inside a quoted sql literal*/
        private static string quoteSafe(object value)
        {
            // Doubles every single quote so the value cannot close the surrounding SQL literal,
            // e.g. O'Brien becomes O''Brien. Convert.ToString turns null and DBNull into an empty
            // string, so a missing value is written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }
        /*Update On Net */
        internal static void onNet()
        {
            // Does nothing once SYSINFO_IS_ONNET is true; this method never changes the flag.
            if (!GstBilling.AppClass.clsStaticMember.SYSINFO_IS_ONNET)
            {
                // Without a connection the user only sees a message and nothing is uploaded, so a
                // later call will try again while the flag stays false.
                if (GstBilling.AppClass.clsInternetConnection.CheckForInternetConnection())
                {
                    GstBilling.ErrorReporting.clsErrorReportOnnet.uploadSysinfo();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No Internet Found.");
                }
            }
        }
        /*Clear Database On Request*/
        internal static void ClearDatabase()
        {
            // All statements go to the server as one batch in the listed order. AMS keeps its rows
            // that have a FIX_ID, and BAL keeps IDs up to 14; every other listed table is emptied
            // completely.
            clsQueryClass.ExcuteQuery("DELETE FROM GSTST;" +
                        "DELETE FROM TPT;" +
                        "DELETE FROM TBT;" +
                        "DELETE FROM EORDER;" +
                        "DELETE FROM PURIMPITEM;" +
                        "DELETE FROM IMPORT;" +

                        "DELETE FROM SALT;" +
                        "DELETE FROM FTA;" +
                        "DELETE FROM ORDTEMP;" +
                        "DELETE FROM DBN;" +
                        "DELETE FROM ORD;" +
                        "DELETE FROM DIS;" +
                        "DELETE FROM PCH; DELETE FROM CHQ;" +

                        "DELETE FROM DPT ; DELETE FROM DBT;" +
                        "DELETE FROM RPT ; DELETE FROM RBT;" +
                        "DELETE FROM FAT;DELETE FROM CHQ;" +
                        "DELETE FROM PPT;DELETE FROM PIT ;" +
                        "DELETE FROM SPT;DELETE FROM SBT;DELETE FROM AMS_OLD;" +
                        "DELETE FROM AMS WHERE FIX_ID IS NULL;" +
                        "DELETE FROM PMS_OLD;" +
                        "DELETE FROM PMS;DELETE FROM BAL WHERE ID>14;" +
                        "DELETE FROM ERROR;DELETE FROM SPT_LOG;DELETE FROM SBT_LOG;");
        }
        /*Update ChqTrn => AmsId from SbtId*/
        internal static void updateChqAmsId()
        {
            // For each cheque row, loads the SBT record named by its SBT_ID and copies that
            // record's AMS_ID into the cheque. There is no try block, so a row whose SBT_ID is
            // DBNull makes Convert.ToInt32 throw, and the remaining rows are not processed.
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,SBT_ID FROM CHQ");
            // One SBT instance is reused for every row; each pass sets ID and calls
            // GetSBTDetailByID before AMS_ID is read.
            SBT s = new SBT();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                s.ID = Convert.ToInt32(dt.Rows[i]["SBT_ID"]);
                s.GetSBTDetailByID();
                clsQueryClass.ExcuteQuery("UPDATE CHQ SET AMS_ID='" + quoteSafe(s.AMS_ID) + "' WHERE ID='" + dt.Rows[i]["ID"] + "'");
            }
        }
        /*Update FAT Control from SbtId */
        internal static void updateFatControlJV()
        {
            // Picks credit-side JV rows in FAT that have no F_CONTROL yet and joins them to SBT on
            // account code (A_CODE = AMS_ID) and bill number. If two SBT rows match one FAT row,
            // the join returns two rows, and the later UPDATE decides the final value. Rows
            // already filled are excluded, so a second run only touches rows that are still unset.
            DataTable dt = clsQueryClass.getDataTable("SELECT FAT.ID AS FAT_ID,SBT.ID AS SBT_ID, FAT.F_CONTROL AS FAT_CONTROL FROM FAT INNER JOIN SBT ON FAT.A_CODE = SBT.AMS_ID AND FAT.F_BILLNO = SBT.BILL_NO WHERE (FAT.ENTRY = 'JV') AND (FAT.DBT_CDT = 'C') AND (FAT.F_CONTROL IS NULL)");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                clsQueryClass.ExcuteQuery("UPDATE FAT SET F_CONTROL='" + dt.Rows[i]["SBT_ID"] + "' WHERE ID='" + dt.Rows[i]["FAT_ID"] + "'");
            }
        }
        /*Update Mid In Printer , Bset*/
        internal static void updatePrinterBsetMid()
        {
            // Only rows whose M_ID is NULL receive the current clsStaticMember.M_ID, so rows
            // already assigned keep their value on every run.
            clsQueryClass.ExcuteQuery("UPDATE BSET SET M_ID='" + GstBilling.AppClass.clsStaticMember.M_ID + "' WHERE M_ID IS NULL; "
                                    + "UPDATE PRINTER SET M_ID='" + GstBilling.AppClass.clsStaticMember.M_ID + "' WHERE M_ID IS NULL");
        }
        /*make Print Style If Not Exists*/
        internal static void makePrintStyleIfNotExits()
        {
            try
            {
                //Check Print Style
                DataTable dt = clsQueryClass.getDataTable("SELECT * FROM SPS");
                // The script runs only while SPS has no rows. Any exception, including one from
                // the SELECT itself, is caught here and ignored.
                if (dt.Rows.Count == 0)
                {
                    Microsoft.SqlServer.Management.Smo.Server server = clsConMgrSmo.GetServer();
                    // The script goes through the SMO connection instead of SqlCommand because
                    // SMO's ExecuteNonQuery accepts scripts that contain GO separators. Every
                    // "GSTBILL" token in the resource is replaced by clsConMember.db before the
                    // script runs.
                    server.ConnectionContext.ExecuteNonQuery(Properties.Resources.UPDATE_SCR_IDENTITY.ToString().Replace("GSTBILL", clsConMember.db));
                }
            }
            catch
            { }
        }
        /*Set Special Character in Itemname if exists*/
        internal static void replaceSpeicalCharProduct()
        {
            // Square brackets and underscores have special meaning inside T-SQL LIKE patterns.
            // Here they are replaced in product names, e.g. "Pen [Blue]_1" becomes "Pen (Blue)-1".
            // The same three replacements are applied first to PMS and then to PPT.
            clsQueryClass.ExcuteQuery("UPDATE PMS SET P_NAME = REPLACE(P_NAME,'[', '(');" +
                                      "UPDATE PMS SET P_NAME = REPLACE(P_NAME,']', ')');" +
                                      "UPDATE PMS SET P_NAME = REPLACE(P_NAME,'_', '-')");
            clsQueryClass.ExcuteQuery("UPDATE PPT SET P_NAME = REPLACE(P_NAME,'[', '(');" +
                                      "UPDATE PPT SET P_NAME = REPLACE(P_NAME,']', ')');" +
                                      "UPDATE PPT SET P_NAME = REPLACE(P_NAME,'_', '-')");
        }
        /*Update DataBase Schema*/
        internal static void UpdateScript()
        {
            //Add new tables or colum etc ,Add data in existing tables
            try
            {
                //Open File From Resource
                string script = Properties.Resources.UPDATE_SCR.Replace("GSTBILL", clsConMember.db);
                //Split Script on Go statement
                IEnumerable<string> commandStrings = System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Multiline makes ^ and $ match at each line, so any line holding only GO (any
                // case, optional whitespace) separates batches. For example, "A\nGO\nB" becomes
                // "A\n" and "\nB"; the GO line itself is dropped.
                SqlConnection conn = clsConMgr.GetConnecion();
                SqlCommand cmd = new SqlCommand("", conn);
                // Each batch opens and closes the shared connection on its own. A batch that
                // throws is caught, the connection is closed, and the loop moves on, so one
                // failing batch does not stop the later ones.
                foreach (string commandString in commandStrings)
                {
                    // Skips empty pieces, such as the text after a trailing GO, which would
                    // otherwise be sent as an empty command.
                    if (commandString.Trim() != "")
                    {
                        try
                        {
                            // SqlConnection.Open throws if the connection is already open, so both
                            // the success path and the catch path must close it before the next
                            // batch.
                            conn.Open();
                            cmd.CommandText = commandString;
                            cmd.ExecuteNonQuery();
                            conn.Close();
                        }
                        catch (Exception)
                        {
                            conn.Close();
                        }
                    }
                }
            }
            catch
            {
            }
            //Update Identity column
            try
            {
                // This step has its own try block, so the identity script runs even if the main
                // script failed. It goes through SMO with the same GSTBILL substitution.
                Microsoft.SqlServer.Management.Smo.Server server = clsConMgrSmo.GetServer();
                server.ConnectionContext.ExecuteNonQuery(Properties.Resources.UPDATE_SCR_PURIMPORT_IDENTITY.ToString().Replace("GSTBILL", clsConMember.db));
            }
            catch (Exception)
            {
            }
        }
        /*Update AppSetting Setting,Added in 6.0.0.0 - do not change sequence*/
        /// <summary>
        /// Check whether Setting Exist
        /// </summary>
        /// <param name="settingName"></param>
        /// <returns></returns>
        private static bool DoesSettingExist(String settingName)
        {
            // Compares names exactly (case-sensitive) against the properties declared on
            // Properties.Settings.Default.
            return Properties.Settings.Default.Properties.Cast<System.Configuration.SettingsProperty>().Any(prop => prop.Name == settingName);
        }
        /// <summary>
        /// Add New Setting
        /// </summary>
        /// <param name="settingName"></param>
        private static void addSetting(String settingName)
        {
            // ConfigurationUserLevel.None opens the application's own .config file. The new key is
            // added to appSettings with an empty value, and only the modified sections are saved.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            config.AppSettings.Settings.Add(settingName, "");
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("userSettings");
        }
        /// <summary>
        /// Update App Settting
        /// </summary>
        internal static void UpdateAppSetting()
        {
            // Each key is checked and added on its own in the order listed. Keys that already
            // exist keep their values, and new keys start as an empty string.
            if (!DoesSettingExist("security"))
            {
                addSetting("security");
            }
            if (!DoesSettingExist("server"))
            {
                addSetting("server");
            } 
            if (!DoesSettingExist("id"))
            {
                addSetting("id");
            }
            if (!DoesSettingExist("password"))
            {
                addSetting("password");
            }
            if (!DoesSettingExist("OldDbaseImport_DBF_Path"))
            {
                addSetting("OldDbaseImport_DBF_Path");
            }
            if (!DoesSettingExist("mdiLeftRightTheme"))
            {
                addSetting("mdiLeftRightTheme");
            }
            if (!DoesSettingExist("lastBackupDate"))
            {
                addSetting("lastBackupDate");
            }
            /*Added on 6.0.0.0 on 17 / 10 / 2019 */
            if (!DoesSettingExist("IsOnlineFirmEntry"))
            {
                addSetting("IsOnlineFirmEntry");
            }
            /*Added on 6.1.0.0 on 18/11/2019 */
            if (!DoesSettingExist("mainDb"))
            {
                addSetting("mainDb");
            }
            if (!DoesSettingExist("IsNormalShutdown"))
            {
                addSetting("IsNormalShutdown");
            }
            /*Added on 6.4.0.0 on 26/08/2020 (AIOCD MD) */
            if (!DoesSettingExist("IsAiocdMtd"))
            {
                addSetting("IsAiocdMtd");
            }
            if (!DoesSettingExist("AiocdMtdLocation"))
            {
                addSetting("AiocdMtdLocation");
            }
            if (!DoesSettingExist("AiocdMtdLastMakeDate"))
            {
                addSetting("AiocdMtdLastMakeDate");
            }
        }
        /// <summary>
        /// App Repair of Important Table or Fields for older users
        /// </summary>
        internal static void deleteDuplicateStateList()
        {
            // For each distinct S_CODE, loads every row with that code and deletes all of them
            // except the first returned (k starts at 1). For example, if code 07 is on IDs 3, 9
            // and 12 and they come back in that order, IDs 9 and 12 are deleted. The query has no
            // ORDER BY, so which row survives is not fixed.
            DataTable dt = clsQueryClass.getDataTable("SELECT DISTINCT S_CODE FROM STATLST ORDER BY S_CODE");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataTable dtexits = clsQueryClass.getDataTable("SELECT * FROM STATLST WHERE S_CODE='"+quoteSafe(dt.Rows[i]["S_CODE"])+"'");
                for (int k = 1; k < dtexits.Rows.Count; k++)
                {
                    clsQueryClass.ExcuteQuery("DELETE FROM STATLST WHERE ID='"+ dtexits.Rows[k]["ID"]+"'");
                }
            }
        }
        ///////////////////////////////////////Version 6.1.0.0/////////////////////
        /*wiill update sbt openingbilltype =O */
        internal static void updateSbtOpeingBilltype()
        {
            // Sets every SBT row dated before clsStaticMember.STDT to type 'O', overwriting
            // whatever type it had. The date is spliced in using DateTime's current-culture
            // string, which the server must be able to parse.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_BILLTYPE='O' WHERE F_DATE<'"+GstBilling.AppClass.clsStaticMember.STDT+"'");
        }
        ///////////////////////////////////////Version 6.1.0.3/////////////////////
        /*wiill update dpt hsn from ppt*/
        internal static void updateDptHsnFromPPT()
        {
           // For each DPT row with a NULL or empty HSN, reads the HSN of the PPT row sharing its
           // F_RECSTO. That value is written to every DPT row with the same F_RECSTO, including
           // rows that already had an HSN. Duplicate F_RECSTO values simply repeat the same
           // UPDATE.
           DataTable dt= clsQueryClass.getDataTable("SELECT F_RECSTO FROM DPT WHERE F_HSN IS NULL OR F_HSN=''");
           for (int i = 0; i < dt.Rows.Count; i++)
           {
               string hsn = clsQueryClass.ExecuteScalerString("SELECT F_HSN FROM PPT WHERE F_RECSTO='" + quoteSafe(dt.Rows[i]["F_RECSTO"]) + "'");
               clsQueryClass.ExcuteQuery("UPDATE DPT SET F_HSN='" + quoteSafe(hsn) + "' WHERE F_RECSTO='" + quoteSafe(dt.Rows[i]["F_RECSTO"]) + "'");
           }
        }
        ///////////////////////////////////////Version 6.1.0.5/////////////////////
        /*wiil update Inward Service Fat Control*/
        internal static void updateInwardServiceFat()
        {
            PIT p = new PIT();
            // Limited to inward-service PIT rows for the current M_ID. When none exist, the whole
            // method, including the cleanup DELETE, is skipped.
            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE F_BILLTYPE='" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "' AND M_ID='"+GstBilling.AppClass.clsStaticMember.M_ID+"'");
            if(dt.Rows.Count>0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    p.ID = Convert.ToInt32(dr["ID"]);
                    p.GetPITDetailByID();
                    // Matches FAT inward credit and cash entries to this PIT record by M_ID,
                    // invoice number, invoice date and AMS_ID (stored in V_NO). Matching entries
                    // get the PIT ID as F_CONTROL and the inward-services GID.
                    clsQueryClass.ExcuteQuery("UPDATE FAT SET F_CONTROL='" + p.ID + "',GID='" + GstBilling.AppClass.clsFatStaticMember.GID_INWARD_SERVICES + "' WHERE (ENTRY='" + GstBilling.AppClass.clsFatStaticMember.INWARD_CREDIT + "'  OR ENTRY='"+GstBilling.AppClass.clsFatStaticMember.INWARD_CASH+"') AND (M_ID='" + p.M_ID + "') AND (F_BILLNO='" + quoteSafe(p.INVOICE_NO) + "') AND (F_BDATE='" + p.INV_DATE.Date + "') AND (V_NO='" + quoteSafe(p.AMS_ID) + "')");
                }
                // Runs after all the matching. Any inward credit or cash FAT entry for this M_ID
                // that is still without F_CONTROL matched no inward-service bill, and it is
                // deleted.
                clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE (ENTRY='" + GstBilling.AppClass.clsFatStaticMember.INWARD_CREDIT + "'  OR ENTRY='" + GstBilling.AppClass.clsFatStaticMember.INWARD_CASH + "') AND (M_ID='" + GstBilling.AppClass.clsStaticMember.M_ID + "') AND (F_CONTROL IS NULL)");
            }
        }
        /////////////////////////////////Version 6.1.0.8 ////////////////////////////////////
        /*make SBT EXT from SBT (from 6.1.0.9) if sbtext not exits*/
        internal static void makeSbtExtFromSbt()
        {
            SBTEXT sbtext = new SBTEXT();
            // BETWEEN includes both ends, so bills dated exactly STDT or ENDDT are included.
            // Cancelled bills (F_CANCEL other than '0') are skipped.
            DataTable dt = clsQueryClass.getDataTable("SELECT ID FROM SBT WHERE F_CANCEL='0' AND (F_DATE BETWEEN '" + GstBilling.AppClass.clsStaticMember.STDT.Date + "' AND '" + GstBilling.AppClass.clsStaticMember.ENDDT.Date + "')");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sbtext.SBT_ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                // One SBTEXT object is reused. Every field is reassigned before each save, so
                // nothing carries over from the previous bill: text fields are blank, date fields
                // are today, and the transporter and ship-to ids are 0.
                bool isexits = sbtext.IsSbtExits();
                if (!isexits)
                { 
                    sbtext.ACK_NO = "";
                    sbtext.ACK_DATE = DateTime.Now.Date;
                    sbtext.IRN = "";

                    sbtext.EWAY_NO = "";
                    sbtext.VEHICLE_NO = "";
                    sbtext.GR_NO = "";

                    sbtext.PO_NO = "";
                    sbtext.PO_DT = DateTime.Now.Date;
                    sbtext.EWB_TRNS_DATE = DateTime.Now.Date;
                    sbtext.TRNSPORTER_ID = 0;
                    sbtext.SHIP_TO_ID = 0;
                    sbtext.SaveSBTEXT();
                }
            }
        }
        /////////////////////////////////Version 6.1.0.9 ////////////////////////////////////
        /*update Ppt wrong hsn that contain spaces*/
        internal static void updatePptWrongHsn_Space()
        {
            try
            {
                // LIKE '% %' matches any HSN that contains at least one space character. An
                // exception logs the error through clsErrorReportToLocal and leaves the remaining
                // rows unchanged.
                DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_HSN FROM PPT WHERE (F_HSN IS NOT NULL) AND (F_HSN LIKE '% %')");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_HSN='" + quoteSafe(GstBilling.AppClass.clsStringFormating.RemoveWhitespace(dt.Rows[i]["F_HSN"].ToString())) + "' WHERE ID='" + dt.Rows[i]["ID"] + "'");
                }
            }
            catch (Exception ex)
            {
                GstBilling.ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
        }
        /*update SPt wrong hsn that contain spaces*/
        internal static void updateSptWrongHsn_Space()
        {
            try
            {
                // Same repair as for PPT, applied to SPT line items, with the same local error
                // reporting.
                DataTable dt = clsQueryClass.getDataTable("SELECT ID,F_HSN FROM SPT WHERE (F_HSN IS NOT NULL) AND (F_HSN LIKE '% %')");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clsQueryClass.ExcuteQuery("UPDATE SPT SET F_HSN='" + quoteSafe(GstBilling.AppClass.clsStringFormating.RemoveWhitespace(dt.Rows[i]["F_HSN"].ToString())) + "' WHERE ID='" + dt.Rows[i]["ID"] + "'");
                }
            }
            catch (Exception ex)
            {
                GstBilling.ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
        }
        ///////////////////////////////////Version 6.1.2.3/////////////////
        /*Update Hsn List as the later versions of hsn list may add in this version*/
        internal static void hsnListUpdate()
        {
            // Downloads only when the in-memory HSN table has no rows, so it must be loaded before
            // this call. The zip is saved and extracted under LocalApplicationData, and the import
            // then reads HSN.json from that folder. If the download fails, nothing else happens.
            if (GstBilling.AppClass.clsStaticMember.dtHsnLst.Rows.Count == 0)
            {
                //Download HSN LIST and import if hsn list is empty
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                string hsnZipPath = folderPath + "\\" + "HSN.zip";
                bool isdownloaded = GstBilling.AppClass.clsFtp.DownloadFile(GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.ipAdr, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderGstBilling, "HSN.zip",
                              hsnZipPath, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.ipAdr, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.userName, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.password);
                if (isdownloaded)
                {
                    GstBilling.AppClass.clsZip.uzip(hsnZipPath, folderPath);
                    //After File is Downloaded and Unzip Start import
                    GstBilling.SpecialManagement.clsHsnListImport.HsnImportRemote(folderPath + "\\HSN.json");
                }
            }
        }
        ///////////////////////////////////Version 6.1.2.3/////////////////
        /*Update Pin Code List as the later versions of pin code list may add in this version*/
        internal static void pinCodeListUpdate()
        {
            // Same flow as the HSN list. It runs only when clsStaticMember.dtPin is empty, and the
            // import reads PIN.csv from the extracted folder.
            if (GstBilling.AppClass.clsStaticMember.dtPin.Rows.Count == 0)
            {
                //Download PIN CODE LIST and import if pin code list is empty
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                string pinZipPath = folderPath + "\\" + "PIN.zip";
                bool isdownloaded = GstBilling.AppClass.clsFtp.DownloadFile(GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.ipAdr, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderGstBilling,"PIN.zip",
                              pinZipPath, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.ipAdr, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.userName, GstBilling.EntryStaticMember.clsPurchaseImportStaticMember.password);
                if (isdownloaded)
                {
                    GstBilling.AppClass.clsZip.uzip(pinZipPath, folderPath);
                    //After File is Downloaded and Unzip Start import
                    GstBilling.SpecialManagement.clsPinCodeListImport.PinCodeListRemote(folderPath + "\\PIN.csv");
                }
            }
        }
        ///////////////////////////////////Version 6.1.2.3/////////////////
        /*Delete Errors Older than 30 days*/
        internal static void deleteLogsAndErrors()
        {
            // The cutoff keeps the time of day. For example, a run at 10:00 deletes an error
            // logged exactly 30 days earlier at 09:00 but keeps one logged at 11:00.
            clsQueryClass.ExcuteQuery("DELETE FROM ERROR WHERE F_DATE<='" + DateTime.Now.AddDays(-30)+"'");
        }
        ///////////////////////////////////Version 6.2.0.2/////////////////
        /*Sync and trim F_MFD and F_ORMFD in ppt and pms*/

        internal static void updateProductCompany()
        {
            // The order is needed: empty values are filled from the other column first, and only
            // then are both columns trimmed. For example, F_MFD='' with F_ORMFD=' ABC ' ends with
            // both columns equal to 'ABC'. Rows where either column is NULL fail the comparisons
            // and are not filled.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD=F_ORMFD WHERE F_MFD='' AND F_ORMFD!=''");
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_ORMFD=F_MFD WHERE F_ORMFD='' AND F_MFD!=''");
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD= RTRIM(LTRIM(F_MFD))");
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_ORMFD= RTRIM(LTRIM(F_ORMFD))");
            // Same fill-then-trim sequence as above, applied to the PMS master rows.
            clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD=F_ORMFD WHERE F_MFD='' AND F_ORMFD!=''");
            clsQueryClass.ExcuteQuery("UPDATE PMS SET F_ORMFD=F_MFD WHERE F_ORMFD='' AND F_MFD!=''");
            clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD= RTRIM(LTRIM(F_MFD))");
            clsQueryClass.ExcuteQuery("UPDATE PMS SET F_ORMFD= RTRIM(LTRIM(F_ORMFD))");
        }
        ///////////////////////////////////Version 6.4.0.0/////////////////
        /*Update cgst amt in SPT from sgst amt (user fault values)*/

        /// <summary>
        /// Update SPt CGST to SGST Amt (user faluy vlaues)
        /// </summary>
        internal static void updateCgstSgstAmtSpt()
        {
            // Only line items linked to a bill (SBT_ID not NULL) are changed. For example, F_CGST
            // 9.50 with F_SGST 9.00 becomes 9.00. Rows where either amount is NULL fail the !=
            // comparison and are left as they are.
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_CGST=F_SGST WHERE F_CGST!=F_SGST AND SBT_ID IS NOT NULL");
        }
        /// <summary>
        /// UPdate Quantity =1 if =0 in Outward services Slae Bill
        /// </summary>
        internal static void updateQtyOutwardService()
        {
            // Only the two outward-service bill types are affected, and a total quantity of 0
            // becomes 1. Every other bill type keeps its quantity.
            clsQueryClass.ExcuteQuery("UPDATE SBT SET F_TQTY=1 WHERE F_TQTY=0 AND (F_BILLTYPE='"+GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL+"' OR F_BILLTYPE='"+GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST+"')");
        }
        ///////////////////////////////////Version 6.5.0.0/////////////////
        /*Update The Index ,First Declared in version 6.4.0.0*/
        ///<summary>
        ///Update Index
        /// </summary>
        internal static void UpdateIndex()
        {
            //Add indexes
            try
            {
                //Open File From Resource
                string script = Properties.Resources.INDEX_QRY.Replace("GSTBILL", clsConMember.db);
                //Split Script on Go statement
                IEnumerable<string> commandStrings = System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Uses the same GO-split, per-batch open/close pattern as UpdateScript, applied to
                // the INDEX_QRY resource after GSTBILL is replaced by clsConMember.db.
                SqlConnection conn = clsConMgr.GetConnecion();
                SqlCommand cmd = new SqlCommand("", conn);
                foreach (string commandString in commandStrings)
                {
                    if (commandString.Trim() != "")
                    {
                        try
                        {
                            // The connection must be closed when each batch ends, because Open is
                            // called again for the next one.
                            conn.Open();
                            cmd.CommandText = commandString;
                            cmd.ExecuteNonQuery();
                            conn.Close();
                        }
                        catch (Exception)
                        {
                            // A failed batch only closes the connection, and the remaining batches
                            // still run.
                            conn.Close();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
    }
}
