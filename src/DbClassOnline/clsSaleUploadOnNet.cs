/*
 * Pushes the firm record and recent tax-invoice bills to an online store, then sends each bill's
 * item lines as a CSV file over FTP. uploadSale fills the online firm object from the in-memory
 * firm details and machine data, then finds or saves it to get an online firm id. Unless only firm
 * details are wanted, it puts the firm GSTIN in FIRM_GSTIN and calls UploadSbt. UploadSbt matches
 * local bills against online ones by firm GSTIN, date, bill number and party GSTIN, saves new ones
 * and flags changed ones. It then hands the table to uploadSpt, which writes and uploads the item
 * CSV and records the file name on the online bill.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace GstBilling.DbClassOnline
{
   internal class clsSaleUploadOnNet
    {
       /// <summary>
       /// Set by uploadSale just before UploadSbt runs; UploadSbt uses it as the online bill's firm
       /// key, so it must be set first.
       /// </summary>
       static string FIRM_GSTIN = "";
        /// <summary>
        /// With IsFirmDetailOnly true, only the online firm record is looked up or saved; otherwise
        /// the bill upload follows once an online firm id is obtained. Any exception is written to
        /// the local error report and not rethrown, so callers see no failure.
        /// </summary>
        internal static void uploadSale(bool IsFirmDetailOnly)
        {
            int BnameIdOnNet = 0;
            try
            {
                string strTempFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                // The local CSV folder sits under the user's roaming application data; uploadSpt
                // writes its files there, so this must run before any bill upload.
                EntryStaticMember.clsPurchaseImportStaticMember.LocalCsvFolder = strTempFolderPath + @"\CPSCSV\";
                if (!Directory.Exists(EntryStaticMember.clsPurchaseImportStaticMember.LocalCsvFolder))
                {
                    Directory.CreateDirectory(EntryStaticMember.clsPurchaseImportStaticMember.LocalCsvFolder);
                }
                DbClass.BNAME objBname = new DbClass.BNAME();
                BNAME_GODADDY objGodBname = new BNAME_GODADDY();


                // Loads the details of the firm id returned by getFirmIdOfFirstPakaa into the
                // shared memory fields that the next lines copy from.
                MemoryTable.clsBnameMemory.getDetailByBnameId(AppClass.clsStaticMember.getFirmIdOfFirstPakaa()); ;
                objGodBname.N_NAME = MemoryTable.clsBnameMemory.N_NAME;
                objGodBname.N_ADR = MemoryTable.clsBnameMemory.N_ADD;
                objGodBname.N_CITY = MemoryTable.clsBnameMemory.N_CITY;
                objGodBname.N_DIST = MemoryTable.clsBnameMemory.N_DIST;
                objGodBname.N_GSTIN = MemoryTable.clsBnameMemory.N_GSTIN;
                objGodBname.N_MOBILE = MemoryTable.clsBnameMemory.N_MOBILE;
                objGodBname.N_PHOFF = MemoryTable.clsBnameMemory.N_PHOFF;
                // IS_RENDAREN with IS_RENDAREN_MOBILE gives BNAME_TYP_WIN, IS_RENDAREN alone gives
                // BNAME_TYP_WIN_SUD, and anything else gives BNAME_TYP_WIN_CPP.
                if (AppClass.clsStaticMember.IS_RENDAREN)
                {
                    if (AppClass.clsStaticMember.IS_RENDAREN_MOBILE)
                    {
                        objGodBname.TYP = clsDbClassOnlineStaticMember.BNAME_TYP_WIN;
                    }
                    else
                    {
                        objGodBname.TYP = clsDbClassOnlineStaticMember.BNAME_TYP_WIN_SUD;
                    }
                }
                else
                {
                    objGodBname.TYP = clsDbClassOnlineStaticMember.BNAME_TYP_WIN_CPP;
                }
                objGodBname.N_CRDT = DateTime.Now;
                // Machine identifiers from clsHardwareInfo are sent along with the firm record.
                objGodBname.PROCESSOR_ID = AppClass.clsHardwareInfo.GetProcessorId();
                objGodBname.HDD_SERIAL = AppClass.clsHardwareInfo.GetHDDSerialNo();
                objGodBname.OS_NAME = AppClass.clsHardwareInfo.GetOSInformation();
                objGodBname.MAC = AppClass.clsHardwareInfo.GetMACAddress();
                objGodBname.COMP_NAME = AppClass.clsHardwareInfo.GetComputerName();
                objGodBname.IS_ACT = true;
                // The running assembly's last write time is recorded as EXE_DT.
                FileInfo f = new FileInfo(Assembly.GetExecutingAssembly().Location);
                objGodBname.EXE_DT = f.LastWriteTime;
                objGodBname.LCK_DT = AppClass.clsDate.getDateFormStr_British(AppClass.clsStaticMember.SoftExpDt);
                // Lookup goes by name and type when the GSTIN tested here is null or blank,
                // otherwise by GSTIN and type; the check below treats a resulting ID of 0 as no
                // match.
                if (objBname.N_GSTIN == null || objBname.N_GSTIN.Trim() == "")
                {
                    objGodBname.getIdByNameAndType();
                }
                else
                {
                    objGodBname.getIdByGstinAndType();
                }
                // With no match, SaveBNAME's return becomes the online firm id; otherwise the
                // found id is used.
                if (objGodBname.ID == 0)
                {
                    BnameIdOnNet = objGodBname.SaveBNAME();
                }
                else
                {
                    BnameIdOnNet = objGodBname.ID;
                }

                if (IsFirmDetailOnly == false)
                {
                    // An online firm id of 0 stops before any bill upload.
                    if (BnameIdOnNet == 0)
                    {
                        return;
                    }
                    FIRM_GSTIN = objGodBname.N_GSTIN;
                    UploadSbt();
                }
            }

            catch (Exception ex)
            {
                ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
            
        }

        /// <summary>
        /// Adds two columns to each local bill row: ID_ONNET, the online bill id, and IS_MOD, true
        /// when the item lines must be sent again. Nothing happens when no local bills are
        /// returned.
        /// </summary>
        private static void UploadSbt()
        {
            DbClass.SBT objSbtLocal = new DbClass.SBT();
            SBT_GODADDY objSbtGod = new SBT_GODADDY();
            objSbtLocal.M_ID = AppClass.clsStaticMember.M_ID;
            // F_DATE is midnight two days back: run at 15:30 on the 10th, it is 00:00 on the 8th.
            // It goes to getSbtPurchaseImport with M_ID, the first firm id and the tax-invoice
            // bill kind.
            objSbtLocal.F_DATE = DateTime.Now.AddDays(-2).Date;
            objSbtLocal.BNAME_ID = AppClass.clsStaticMember.getFirmIdOfFirstPakaa();
            objSbtLocal.BIL_TAXABL = AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            DataTable dtSbtLocal = objSbtLocal.getSbtPurchaseImport();
            if (dtSbtLocal.Rows.Count > 0)
            {
                // These columns exist only in this in-memory table, so uploadSpt can read each
                // row's online id and resend flag.
                dtSbtLocal.Columns.Add("ID_ONNET", typeof(System.Int32));
                dtSbtLocal.Columns.Add("IS_MOD", typeof(System.Boolean));
                dtSbtLocal.Columns["ID_ONNET"].ReadOnly = false;
                dtSbtLocal.Columns["IS_MOD"].ReadOnly = false;
                // Online bills are keyed by the firm GSTIN string, not the local numeric firm id.
                objSbtGod.BNAME_ID = FIRM_GSTIN;

                DataTable dtSbtOnNet = objSbtGod.SelectAllSBT_ByBnameId();
                
                // With no online bills yet, every local row is saved as new with IS_MOD false;
                // uploadSpt still sends its lines because the saved SPT is blank.
                if (dtSbtOnNet.Rows.Count == 0)
                {

                    for (int i = 0; i < dtSbtLocal.Rows.Count; i++)
                    {
                        DataRow dr = dtSbtLocal.Rows[i];
                        objSbtGod.BNAME_ID = FIRM_GSTIN;
                        objSbtGod.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                        objSbtGod.BILL_NO = dr["BILL_NO"].ToString();
                        objSbtGod.BIL_TOT_AMT = Convert.ToDecimal(dr["BIL_TOT_AM"]);
                        // Loads the row's party into clsAmsMemory so its GSTIN can be read from
                        // the shared static field on the next line.
                        MemoryTable.clsAmsMemory.getDetailById(Convert.ToInt32(dr["AMS_ID"]));
                        objSbtGod.N_GSTIN = MemoryTable.clsAmsMemory.A_GSTIN;
                        objSbtGod.SPT = "";
                        objSbtGod.CRDT = DateTime.Now;
                        objSbtGod.IS_NOTFID = false;
                        // SaveSBT's return is stored as the row's online id.
                        dtSbtLocal.Rows[i]["ID_ONNET"] = objSbtGod.SaveSBT();
                        dtSbtLocal.Rows[i]["IS_MOD"] = false;


                    }
                }
                else
                {
                    // Otherwise each local row is looked up in the fetched online table by firm
                    // GSTIN, date, bill number and party GSTIN.
                    for (int i = 0; i < dtSbtLocal.Rows.Count; i++)
                    {
                        DataRow dr = dtSbtLocal.Rows[i];
                        objSbtGod.BNAME_ID = FIRM_GSTIN;
                        objSbtGod.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                        objSbtGod.BILL_NO = dr["BILL_NO"].ToString();
                        objSbtGod.BIL_TOT_AMT = Convert.ToDecimal(dr["BIL_TOT_AM"]);
                        MemoryTable.clsAmsMemory.getDetailById(Convert.ToInt32(dr["AMS_ID"]));
                        objSbtGod.N_GSTIN = MemoryTable.clsAmsMemory.A_GSTIN;

                        int omSbtId = getSbtId(dtSbtOnNet, objSbtGod);

                        // Unmatched rows are saved as new, as in the empty case.
                        if (omSbtId == 0)
                        {
                            objSbtGod.SPT = "";
                            objSbtGod.CRDT = DateTime.Now;
                            objSbtGod.IS_NOTFID = false;
                            dtSbtLocal.Rows[i]["ID_ONNET"] = objSbtGod.SaveSBT();
                            dtSbtLocal.Rows[i]["IS_MOD"] = false;
                        }
                        else
                        {
                            objSbtGod.ID = omSbtId;
                            // Reloading the online bill fills SPT and BIL_TOT_AMT from the stored
                            // record before they are tested.
                            objSbtGod.GetSBTDetailByID();
                            // A blank SPT means no CSV file name has been recorded yet, so the
                            // lines are marked for sending.
                            if (objSbtGod.SPT == "")
                            {
                                dtSbtLocal.Rows[i]["IS_MOD"] = true;
                            }
                            else
                            {
                                //check bill amount
                                if (objSbtGod.BIL_TOT_AMT != Convert.ToDecimal(dr["BIL_TOT_AM"]))
                                {
                                    // A changed total clears the stored file name through
                                    // ModifySBT and marks the row for resending. An equal total
                                    // leaves IS_MOD false, so uploadSpt skips the row.
                                    objSbtGod.SPT = "";
                                    objSbtGod.ModifySBT();
                                    dtSbtLocal.Rows[i]["IS_MOD"] = true;
                                }
                                else
                                {
                                    dtSbtLocal.Rows[i]["IS_MOD"] = false;
                                }
                            }
                            dtSbtLocal.Rows[i]["ID_ONNET"] = omSbtId;

                        }
                       

                    }
                  
                }
                // Runs for every non-empty local table, whichever branch filled the new columns.
                uploadSpt(dtSbtLocal);
            }

        }

        /// <summary>
        /// For each row with a positive online id, reloads the online bill. When its SPT is blank
        /// or IS_MOD is true, it builds a CSV from the local item lines, uploads it and saves the
        /// file name into SPT, so later runs skip the bill unless its total changes. A bill with no
        /// local item lines keeps a blank SPT and is tried again on the next run.
        /// </summary>
        private static void uploadSpt(DataTable dtSbtLocal)
        {
            
            SBT_GODADDY objSbtGod = new SBT_GODADDY();
            DbClass.SPT objSptLocal = new DbClass.SPT();
            for (int i = 0; i < dtSbtLocal.Rows.Count; i++)
            {
                DataRow drSbt = dtSbtLocal.Rows[i];
                if (Convert.ToInt32(drSbt["ID_ONNET"]) > 0)
                {
                    objSbtGod.ID = Convert.ToInt32(drSbt["ID_ONNET"]);
                    objSbtGod.GetSBTDetailByID();
                    if (objSbtGod.SPT == "" || Convert.ToBoolean(drSbt["IS_MOD"]) == true)
                    {
                        // Item lines are fetched by the local bill's own ID column, not by the
                        // online id.
                        objSptLocal.SBT_ID = Convert.ToInt32(drSbt["ID"]);
                        DataTable dtSpt = objSptLocal.SelectAllSPT_by_SbtId();
                        if (dtSpt.Rows.Count > 0)
                        {
                            StringBuilder strb = new StringBuilder();
                            // The H header record holds a fixed tag, the bill number, the bill
                            // date twice as ddMMyyyy and the N_GSTIN loaded from the online bill.
                            strb.AppendLine("H,RENDAREN," + drSbt["BILL_NO"].ToString() + "," + Convert.ToDateTime(drSbt["F_DATE"]).ToString("ddMMyyyy") + "," + Convert.ToDateTime(drSbt["F_DATE"]).ToString("ddMMyyyy") + "," + objSbtGod.N_GSTIN);
                            for (int j = 0; j < dtSpt.Rows.Count; j++)
                            {
                                try
                                {
                                    DataRow dr = dtSpt.Rows[j];

                                    // Each item becomes a T record with 20 comma-separated values.
                                    // Commas are removed from manufacturer, packing and batch and
                                    // turned into spaces in the product name, so those texts add
                                    // no columns. Other values use their default ToString form.
                                    strb.AppendLine("T," + dr["F_MFD"].ToString().Replace(",", "") + "," + dr["PMS_ID"].ToString() + "," + dr["P_NAME"].ToString().Replace(",", " ") + "," + dr["P_PACKING"].ToString().Replace(",", "") + "," + dr["S_QNT"].ToString() + "," + dr["F_QNT"].ToString()
                                        + "," + dr["BAT_NO"].ToString().Replace(",", "") + "," + dr["F_EXPDT"].ToString() + "," + dr["F_RATE"].ToString() + "," + dr["F_TRADE"].ToString() + "," + dr["F_MRP"].ToString()
                                        + "," + dr["F_DISC"].ToString() + "," + dr["F_DISC2"].ToString() + "," + dr["F_CGSTAMT"].ToString() + "," + dr["F_CGSTRATE"].ToString() + "," + dr["F_CGST"].ToString() + "," + dr["F_SGSTAMT"].ToString() + "," + dr["F_SGSTRATE"].ToString() + "," + dr["F_SGST"].ToString()
                                        + "," + dr["F_HSN"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    // A failing item line is shown in a message box and left out;
                                    // the loop and the upload carry on.
                                    MessageBox.Show( ex.ToString());
                                }
                            }

                            // A new GUID names each file, so file names do not clash between
                            // uploads.
                            string NetworkTransferFileName = System.Guid.NewGuid() + ".csv";
                            string sSavePath = EntryStaticMember.clsPurchaseImportStaticMember.LocalCsvFolder + NetworkTransferFileName;
                            // The file stays in the local folder after the upload.
                            File.WriteAllText(sSavePath, strb.ToString());
                            AppClass.clsFtp.UploadFile(EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderNamePurchaseImport, sSavePath, EntryStaticMember.clsPurchaseImportStaticMember.ipAdr, EntryStaticMember.clsPurchaseImportStaticMember.userName, EntryStaticMember.clsPurchaseImportStaticMember.password);
                            // SPT is set only after UploadFile returns. If the upload throws, the
                            // exception ends the whole run in uploadSale's catch, and this bill
                            // keeps its old SPT.
                            objSbtGod.SPT = NetworkTransferFileName;
                            objSbtGod.ModifySBT();
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Returns the ID of the first online row whose BNAME_ID, F_DATE, BILL_NO and N_GSTIN equal
        /// the object's values, or 0 when none match; First throws on an empty result and the empty
        /// catch turns that into 0. Dates must match exactly, time part included.
        /// </summary>
        private static int getSbtId(DataTable dt, SBT_GODADDY objSbtGod)
        {
            int idOfValue = 0;
            try
            {
                DataTable dt2 = dt;
                idOfValue = (from r in dt2.AsEnumerable()
                             where r.Field<string>("BNAME_ID") == objSbtGod.BNAME_ID && r.Field<DateTime>("F_DATE") == objSbtGod.F_DATE && r.Field<string>("BILL_NO") == objSbtGod.BILL_NO && r.Field<string>("N_GSTIN") == objSbtGod.N_GSTIN
                             select r.Field<int>("ID")).First();

            }
            catch (Exception)
            {
            }
            return idOfValue;
        }

    }
}
