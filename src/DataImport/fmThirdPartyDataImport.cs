/*
 * Imports records from a user-chosen Access database into the application's own tables, one import
 * per button. Browse fills the file path, and Connect tests that file plus the password, stores
 * both on clsConMgrOledb and only then creates objQueryOledb. Until Connect succeeds,
 * objQueryOledb is null, so any import button throws, and the outer catch shows the exception
 * text. The party and product imports save each new record's id next to the source CODE through
 * AMS_OLD and PMS_OLD. The stock and sales imports read those pairs back and pass them, with each
 * row's old codes, to getPartyId and getProductId.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.OldDbaseImport;


namespace GstBilling.DataImport
{
    public partial class fmThirdPartyDataImport : Form
    {
        /// <summary>
        /// Stays null until btnConnect_Click gets a working connection. Every import reads its
        /// source rows through it.
        /// </summary>
        private clsQueryClassOledb objQueryOledb;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Set by btnConnect_Click to the typed password, or to null when the box is empty.
        /// CheckConection uses null to choose a connection string without a password.
        /// </summary>
        private string password = "";
        private string pathDb = "";

        /// <summary>
        /// The header panel is added after InitializeComponent, so it is added to the form after
        /// every designer control.
        /// </summary>
        public fmThirdPartyDataImport()
        {
            InitializeComponent();
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Data Import";
        }

        private void fmThirdPartyDataImport_Load(object sender, EventArgs e) { }

        /// <summary>
        /// Maps CUSTOMER rows to AMS accounts, one save per row.
        /// </summary>
        private void btnPartyMaster_Click(object sender, EventArgs e)
        {
            try
            {
                btnPartyMaster.Enable(false);
                // The aliases give the source columns the names the loop reads. TYPE keeps its own
                // name and picks the ledger group.
                var dtPm = objQueryOledb.GetDataTable("SELECT CODE AS [B_CODE],NAME AS [B_NAME],ADDRESS1 AS [D_ADDRESS1],ADDRESS2 AS [D_ADDRESS2],CITY_PIN,PHONE AS [PH_NO_OFF],MOBILE AS [F_MOBILE],EMAIL AS [F_EMAIL],DLNO1 AS [D_L_NO],DLNO2 AS [D_L_NO_2],TIN AS [F_GSTIN],TYPE FROM CUSTOMER");

                // The same AMS and AMS_OLD instances are used for every row, so each field must be
                // assigned again on each pass or it keeps the previous row's value.
                var objAms = new AMS();
                var objAmsOld = new AMS_OLD();
                if (dtPm.Rows.Count > 0)
                {
                    for (var i = 0; i < dtPm.Rows.Count; i++)
                    {
                        // The try is inside the loop, so a failing row shows its exception and the
                        // loop goes on to the next row.
                        try
                        {
                            var dr = dtPm.Rows[i];
                            // Rows without a name are skipped, and nothing is saved for them.
                            if (dr["B_NAME"] != DBNull.Value)
                            {
                                var d1 = dr["D_ADDRESS1"] == DBNull.Value ? "" : dr["D_ADDRESS1"].ToString();
                                var d2 = dr["D_ADDRESS2"] == DBNull.Value ? "" : dr["D_ADDRESS2"].ToString();
                                var cityPin = dr["CITY_PIN"] == DBNull.Value ? "" : Convert.ToString(dr["CITY_PIN"]);

                                var city = "";
                                var pin = "";
                                // For example, "PUNE-411001" gives city "PUNE" and pin "411001".
                                // With several dashes, only the first two parts are used. With no
                                // dash, both stay empty and the pin becomes "0".
                                if (cityPin.Contains("-"))
                                {
                                    city = cityPin.Split('-')[0];
                                    pin = cityPin.Split('-')[1];
                                }


                                objAms.M_ID = clsStaticMember.M_ID;
                                // "S" selects the sundry creditors group and "C" the sundry
                                // debtors group. Any other value, including an empty TYPE, falls
                                // to the bank group.
                                if (dr["TYPE"].ToString() == "S")
                                    objAms.BAL_ID =
                                        clsStaticMember.getBalIdByGlCode(
                                            clsBalStaticMember.SUNDRY_CREADITORS);
                                else if (dr["TYPE"].ToString() == "C")
                                    objAms.BAL_ID =
                                        clsStaticMember.getBalIdByGlCode(
                                            clsBalStaticMember.SUNDRY_DEBTOR_AC);
                                else
                                    objAms.BAL_ID =
                                        clsStaticMember.getBalIdByGlCode(
                                            clsBalStaticMember.BANK_AC);

                                objAms.A_NAME = (string)dr["B_NAME"];
                                objAms.A_ADR = d1 + " " + d2;
                                objAms.A_CITY = city;
                                objAms.A_DIST = city;
                                objAms.A_AREA = "";
                                objAms.A_FOODLIC = "";
                                objAms.A_OTHRID = "";
                                objAms.A_DL_NO = dr["D_L_NO"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO"]);
                                objAms.A_DL_NO2 = dr["D_L_NO_2"] == DBNull.Value ? "" : Convert.ToString(dr["D_L_NO_2"]);
                                objAms.A_GSTIN = dr["F_GSTIN"] == DBNull.Value ? "" : (string)dr["F_GSTIN"];
                                // Text longer than 16 characters is cut to its first 16.
                                if (objAms.A_GSTIN.Length > 16)
                                {
                                    objAms.A_GSTIN = objAms.A_GSTIN.Substring(0, 16);
                                }
                                objAms.A_PH_OFF = dr["PH_NO_OFF"] == DBNull.Value ? "" : Convert.ToString(dr["PH_NO_OFF"]);
                                objAms.A_MOBILE = dr["F_MOBILE"] == DBNull.Value ? "" : Convert.ToString(dr["F_MOBILE"]);
                                objAms.A_EMAIL = dr["F_EMAIL"] == DBNull.Value ? "" : Convert.ToString(dr["F_EMAIL"]);
                                // Only the digits are kept, so "411 001" is stored as "411001",
                                // and an empty pin becomes "0".
                                objAms.A_PIN = getIntFromStr(pin).ToString();

                                // The state comes from the first two GSTIN digits, so "27…" looks
                                // up code 27. If the GSTIN is shorter than two characters or its
                                // prefix is not numeric, STATE_CD is not assigned and keeps its
                                // value from the previous row. Without a GSTIN, the configured
                                // home state code is used.
                                if (!string.IsNullOrEmpty(objAms.A_GSTIN))
                                {
                                    var sc = objAms.A_GSTIN;
                                    if (sc.Length >= 2)
                                    {
                                        sc = sc.Substring(0, 2);
                                        if (int.TryParse(sc, out var ch))
                                        {
                                            objAms.STATE_CD = clsStaticMember.getStateIdByCode(ch);
                                        }
                                    }
                                }
                                else
                                {
                                    objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                }

                                // The old CODE is linked to the new id only when the save returns
                                // a positive id. These pairs are what the stock and sales imports
                                // read back later.
                                var amsId = objAms.SaveAMS_Import();
                                if (amsId > 0)
                                {
                                    objAmsOld.AMS_CODE = dr["B_CODE"].ToString();
                                    objAmsOld.AMS_ID = amsId;
                                    objAmsOld.SaveAMS_OLD();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }

                    }
                    MessageBox.Show("Import Completed.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No Data Found.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Joins every digit in the string in order and parses the result, returning 0 when there
        /// are none. For example, "Ph 98-12" gives 9812. More digits than an int can hold make
        /// int.Parse throw.
        /// </summary>
        private int getIntFromStr(string str)
        {
            var get_int = string.Empty;
            var convert_int = 0;

            for (var i = 0; i < str.Length; i++)
            {
                if (char.IsDigit(str[i]))
                {
                    get_int += str[i];
                }
            }
            if (get_int.Length > 0)
            {
                convert_int = int.Parse(get_int);
            }
            return convert_int;
        }
        /// <summary>
        /// Opens and closes a throwaway connection to test the path and password. Any error is
        /// shown and reported as false.
        /// </summary>
        private bool CheckConection()
        {
            try
            {
                var objCon = new System.Data.OleDb.OleDbConnection();
                // A null password leaves the password part out of the connection string. Otherwise
                // the password text is read from the text box at the moment of the call.
                if (password == null)
                {
                    objCon.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathDb + ";Persist Security Info=False";
                }
                else
                {
                    objCon.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathDb + ";Jet OLEDB:Database Password=" +
                        txtPassword.Text;
                }
                objCon.Open();
                objCon.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Browse handler. A chosen file fills the path box, which is then locked, so the path can
        /// only be changed by browsing again. A cancelled dialog changes nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog.FileName;
                txtFilePath.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the path, turns an empty password into null, and publishes both only after the
        /// test connection succeeds.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            pathDb = txtFilePath.Text;
            if (txtPassword.Text != "")
            {
                password = txtPassword.Text;
            }
            else
            {
                password = null;
            }

            if (CheckConection())
            {

                // The static path and password are assigned before the query object is created, so
                // it is built with the values that were just tested.
                clsConMgrOledb.pathDb = pathDb;
                clsConMgrOledb.password = password;
                objQueryOledb = new clsQueryClassOledb();

                MessageBox.Show("Connection Successfull.", "Access Import", MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
            }
            else
            {
                // A failure reaches here after CheckConection has already shown the exception.
                // objQueryOledb keeps whatever it held before.
                MessageBox.Show("Currpted File or Wrong Password.", "Access Import", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Maps STOCKDT rows to PMS products and records each old CODE against the new product id.
        /// </summary>
        private void btnProductMaster_Click(object sender, EventArgs e)
        {
            try
            {
                btnProductMaster.Enable(false);
                // F_IGST is worked out in the query as CGST plus SGST, so 6 and 6 give 12. The
                // literal '1' and '0' columns are turned into 1 and 0 by Convert.ToDecimal and
                // Convert.ToInt32 below.
                var dtPm = objQueryOledb.GetDataTable("SELECT DISTINCT CODE AS P_CODE,PRODUCT AS P_NAME,PACK AS P_PACKING,PCENT_TAX AS F_CGST,PLOCALTAX AS F_SGST,(PCENT_TAX+PLOCALTAX) AS F_IGST,'1' AS F_CASE,'1' AS F_PERBOX,'1' AS F_PERUNIT,'0' AS F_MINSTOCK,MFGBY AS F_MFD, MFGBY AS F_ORMFD,SALE_RATE AS F_STRATE ,P_T_R AS F_TRADE,M_R_P AS F_MRP FROM STOCKDT");
                // DISTINCT removes only rows that match in every column, so rows that share a code
                // but differ elsewhere are thinned again by P_CODE here.
                dtPm = clsDataTableWork.RemoveDuplicateRows(dtPm, "P_CODE");
                var objPm = new PMS();
                var objPmOld = new PMS_OLD();
                if (dtPm.Rows.Count > 0)
                {
                    // This loop has no try of its own. An error in one row ends the whole import
                    // in the outer catch, and rows saved before it stay saved.
                    for (var i = 0; i < dtPm.Rows.Count; i++)
                    {
                        var dr = dtPm.Rows[i];

                        var pName = dr["P_NAME"] == DBNull.Value ? "No Product Name" : dr["P_NAME"].ToString();


                        objPm.M_ID = clsStaticMember.M_ID;
                        objPm.P_NAME = pName;
                        objPm.P_PACKING = dr["P_PACKING"] == DBNull.Value ? "" : (string)dr["P_PACKING"];
                        objPm.F_CGST = dr["F_CGST"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["F_CGST"]);
                        objPm.F_SGST = dr["F_SGST"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["F_SGST"]);
                        objPm.F_IGST = dr["F_IGST"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["F_IGST"]);
                        objPm.F_CASE = dr["F_CASE"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["F_CASE"]);
                        objPm.F_PERBOX = dr["F_PERBOX"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["F_PERBOX"]);
                        // The units per pack are taken from the packing text, and a missing
                        // packing gives 1.
                        objPm.F_PERUNIT = dr["P_PACKING"] == DBNull.Value ? 1M : (clsProductPacking.getUnitFromPacking((string)dr["P_PACKING"]));
                        objPm.F_MINSTOCK = dr["F_MINSTOCK"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_MINSTOCK"]);
                        objPm.F_MFD = dr["F_MFD"] == DBNull.Value ? "" : (string)dr["F_MFD"];
                        objPm.F_ORMFD = dr["F_ORMFD"] == DBNull.Value ? "" : (string)dr["F_ORMFD"];
                        // Rates go through ConvertToDecimal, so text that cannot be parsed becomes
                        // 0 instead of ending the import.
                        objPm.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0M : ConvertToDecimal(dr["F_STRATE"].ToString());
                        objPm.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0M : ConvertToDecimal(dr["F_TRADE"].ToString());
                        objPm.F_MRP = dr["F_MRP"] == DBNull.Value ? 0M : ConvertToDecimal(dr["F_MRP"].ToString());
                        // Every product is given the unit id looked up for "PCS", whatever its
                        // packing says.
                        objPm.UNIT_CODE = clsStaticMember.getUnitId("PCS");
                        var pmsId = objPm.SavePMSReturnId();
                        if (pmsId > 0)
                        {
                            objPmOld.PMS_CODE = dr["P_CODE"].ToString();
                            objPmOld.PMS_ID = pmsId;
                            objPmOld.SavePMS_OLD();
                        }

                    }
                    MessageBox.Show("Import Completed.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No Data Found.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Parses with Convert.ToDecimal and returns 0 on any failure. For example, "12.50" gives
        /// 12.50 and "N/A" gives 0.
        /// </summary>
        private static decimal ConvertToDecimal(string str)
        {
            try
            {
                return Convert.ToDecimal(str);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Turns STOCKDT rows with a non-zero closing quantity into PPT opening-stock entries.
        /// </summary>
        private void btnStock_Click(object sender, EventArgs e)
        {
            try
            {
                btnStock.Enable(false);
                var objPms = new PMS_OLD();
                // The saved old-code-to-id pairs are read once, before the loop, and used for
                // every row's lookups.
                var dtPms = objPms.SelectAllPMS_OLD();

                var objAms = new AMS_OLD();
                var dtAms = objAms.SelectAllAMS_OLD();

                var dtStock = objQueryOledb.GetDataTable("SELECT CODE,COMP,MFGBY,PRODUCT,PACK,BATCH,CLOSING,SALE_RATE,M_R_P,P_T_R,NETT,PLOCALTAX,PCENT_TAX,SCHE,SCHET,SALEDISC,PUR_DISC,DEAL,DEALT,INVOICE,HSNCODE,EXP_DATE,PURCHASE FROM STOCKDT");

                var objStock = new PPT();
                if (dtStock.Rows.Count > 0)
                {
                    for (var i = 0; i < dtStock.Rows.Count; i++)
                    {
                        var dr = dtStock.Rows[i];
                        // A closing quantity that is null or 0 skips the row. That same closing
                        // quantity becomes both PUR_QNT and P_QNT.
                        var  closing = dr["CLOSING"] == DBNull.Value ? 0M : Convert.ToDecimal(dr["CLOSING"]);
                        if (closing == 0)
                        {
                            continue;
                        }

                        objStock.M_ID = clsStaticMember.M_ID;
                        objStock.PIT_ID = null;
                        objStock.INVOICE_NO = dr["INVOICE"].ToString();
                        // COMP is looked up among the party pairs and CODE among the product
                        // pairs.
                        objStock.AMS_ID = OldDbaseImport.clsDbaseImportGetPartyId.getPartyId(dtAms, dr["COMP"].ToString());
                        objStock.PMS_ID = OldDbaseImport.clsDbaseImportGetProductId.getProductId(dtPms, dr["CODE"].ToString());
                        objStock.PUR_QNT = Convert.ToDecimal(dr["CLOSING"]);
                        objStock.P_NAME = dr["PRODUCT"].ToString();
                        objStock.P_PACKING = dr["PACK"].ToString();
                        objStock.BAT_NO = dr["BATCH"] == DBNull.Value ? "" : dr["BATCH"].ToString();
                        objStock.P_QNT = Convert.ToDecimal(dr["CLOSING"]);
                        objStock.F_QNT = Convert.ToDecimal(dr["NETT"]);
                        objStock.AMOUNT = 0M;
                        objStock.F_DATE = DateTime.Now;
                        objStock.F_RECDT = DateTime.Now;
                        // Expiry is kept as month and two-digit year, so 31 March 2025 becomes
                        // "03/25".
                        var expDate = Convert.ToDateTime(dr["EXP_DATE"]);
                        objStock.F_EXPDT = expDate.ToString("MM") + "/" + expDate.ToString("yy");
                        objStock.F_MRP = Convert.ToDecimal(dr["M_R_P"]);
                        objStock.F_TRADE = Convert.ToDecimal(dr["SALE_RATE"]);
                        objStock.F_STRATE = Convert.ToDecimal(dr["PURCHASE"]);
                        objStock.F_STTYPE = 'F';
                        // The scheme is written as "SCHE+SCHET", for example "10+1", only when
                        // both columns have values. Otherwise it is empty, and DEAL and DEALT
                        // below follow the same rule.
                        if (dr["SCHE"] != DBNull.Value && dr["SCHET"] != DBNull.Value)
                        {
                            objStock.F_SDEAL = dr["SCHE"].ToString() + "+" + dr["SCHET"].ToString();
                        }
                        else
                        {
                            objStock.F_SDEAL = "";
                        }
                        if (dr["DEAL"] != DBNull.Value && dr["DEALT"] != DBNull.Value)
                        {
                            objStock.F_PDEAL = dr["DEAL"].ToString() + "+" + dr["DEALT"].ToString();
                        }
                        else
                        {
                            objStock.F_PDEAL = "";
                        }
                        objStock.F_CTRADE = Convert.ToDecimal(dr["SALE_RATE"]);
                        objStock.F_DISC_BEF = Convert.ToDecimal(dr["PUR_DISC"]);
                        objStock.F_DISC_AFT = 0;
                        objStock.F_CACR = 'R';
                        objStock.F_NORMAL = 'N';
                        objStock.F_RACKNO = "";
                        objStock.F_MFD = dr["MFGBY"].ToString();
                        objStock.F_ORMFD = dr["MFGBY"].ToString();
                        objStock.F_EXUP = 'U';
                        objStock.F_REMARK = "";
                        objStock.F_CASE = 1;
                        objStock.F_QNT13 = 0;
                        objStock.F_BQNT13 = 0;
                        objStock.F_BOX = 1;
                        objStock.F_UNIT = 1;
                        objStock.F_IGSTRATE = 0;
                        objStock.F_IGSTAMT = 0;
                        objStock.F_IGST = 0;
                        objStock.F_CGSTRATE = Convert.ToDecimal(dr["PCENT_TAX"]);
                        objStock.F_CGSTAMT = 0;
                        objStock.F_CGST = 0;
                        objStock.F_SGSTRATE = Convert.ToDecimal(dr["PLOCALTAX"]);
                        objStock.F_SGSTAMT = 0;
                        objStock.F_SGST = 0;

                        // IGST rate is set to twice the CGST rate, so 6 gives 12. A CGST rate of 0
                        // leaves it at 0.
                        if (objStock.F_CGSTRATE != 0)
                        {
                            objStock.F_IGSTRATE = objStock.F_CGSTRATE * 2;
                        }
                        objStock.F_HSN = dr["HSNCODE"] == DBNull.Value ? "" : dr["HSNCODE"].ToString();

                        // The next sequence number is fetched just before each save, one call per
                        // row.
                        objStock.F_RECSTO = objStock.getNextRecsto();

                        objStock.SavePPT();
                    }
                    MessageBox.Show("Import Completed.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No Data Found.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies SALDT sale lines into SPT. Every row is saved with no skip, mapping PARTY and
        /// CODE through the saved pairs.
        /// </summary>
        private void btnSptOld_Click(object sender, EventArgs e)
        {
            try
            {
                var objAms = new AMS_OLD();
                var dtAms = objAms.SelectAllAMS_OLD();

                var objPms = new PMS_OLD();
                var dtPms = objPms.SelectAllPMS_OLD();

                // Party and product pairs are loaded before this query, and the loop only reads
                // them.
                var dtStock = objQueryOledb.GetDataTable("SELECT COMP,PARTY,CODE,INVOICE,DATE,BATCH,EXP,QUANT,FREE,DEAL,DEALT,CTAX,LTAX,RATE,MRP,P_T_R,DISC,AMOUNT,TRADE,NETT FROM SALDT");

                var objStock = new SPT();

                if (dtStock.Rows.Count > 0)
                {
                    for (var i = 0; i < dtStock.Rows.Count; i++)
                    {
                        var dr = dtStock.Rows[i];

                        objStock.BILL_NO = dr["INVOICE"].ToString();
                        objStock.AMS_ID = OldDbaseImport.clsDbaseImportGetPartyId.getPartyId(dtAms, dr["PARTY"].ToString());
                        objStock.F_DATE = Convert.ToDateTime(dr["DATE"]);
                        objStock.SBT_ID = null;
                        objStock.PMS_ID = OldDbaseImport.clsDbaseImportGetProductId.getProductId(dtPms, dr["CODE"].ToString());
                        objStock.BAT_NO = dr["BATCH"].ToString();
                        objStock.S_QNT = Convert.ToDecimal(dr["QUANT"]);
                        // F_QNT holds the deal as text, for example "5+1", or is empty when either
                        // part is null.
                        if (dr["DEAL"] != DBNull.Value && dr["DEALT"] != DBNull.Value)
                        {
                            objStock.F_QNT = dr["DEAL"].ToString() + "+" + dr["DEALT"].ToString();
                        }
                        else
                        {
                            objStock.F_QNT = "";
                        }
                        objStock.AMOUNT = Convert.ToDecimal(dr["AMOUNT"]);
                        objStock.F_DISC = Convert.ToDecimal(dr["DISC"]);
                        objStock.F_RATE = Convert.ToDecimal(dr["RATE"]);
                        objStock.F_MRP = Convert.ToDecimal(dr["MRP"]);
                        objStock.F_STTYPE = 'F';
                        objStock.CASH_CRDT = 'R';
                        // A missing expiry uses the current month and year in the same MM/yy form.
                        var expDate = dr["EXP"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["EXP"]);
                        objStock.F_EXPDT = expDate.ToString("MM") + "/" + expDate.ToString("yy");
                        objStock.F_RECSTO = 0;
                        objStock.F_WHATTODO = 'N';
                        objStock.F_NETP = 0;
                        objStock.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL;
                        objStock.F_BOX = "B";
                        objStock.F_PTR = Convert.ToDecimal(dr["TRADE"]);
                        objStock.F_HSN = "";
                        objStock.F_IGSTRATE = 0;
                        objStock.F_IGSTAMT = 0;
                        objStock.F_IGST = 0;
                        objStock.F_CGSTRATE = Convert.ToDecimal(dr["CTAX"]);
                        objStock.F_CGSTAMT = 0;
                        objStock.F_CGST = 0;
                        objStock.F_SGSTRATE = Convert.ToDecimal(dr["LTAX"]);
                        objStock.F_SGSTAMT = 0;
                        objStock.F_SGST = 0;

                        // Same rule as the stock import: a non-zero CGST rate is doubled into the
                        // IGST rate.
                        if (objStock.F_CGSTRATE != 0)
                        {
                            objStock.F_IGSTRATE = objStock.F_CGSTRATE * 2;
                        }
                        // Each imported line is saved with IS_BILMK set to true, and F_RECSTO and
                        // SBT_ID are left at 0 and null.
                        objStock.IS_BILMK = true;
                        objStock.SaveSPT();
                    }
                    MessageBox.Show("Import Completed.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No Data Found.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
