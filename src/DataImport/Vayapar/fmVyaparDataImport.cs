/*
 * Imports party and product master records from two named spreadsheet sheets into the billing
 * tables. Each import button opens a file picker and passes the chosen file and a sheet name to
 * clsExcelFile.getDataTable. It then walks the returned rows, copies cells into one reused AMS or
 * PMS object, and saves that object once per row. Party rows take their state from the first two
 * digits of the GSTIN. Product rows turn a tax-rate text into CGST, SGST and IGST percentages. A
 * further handler builds SPT sale lines from the old party and product tables, and the close
 * handlers only close the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.DataImport.Vayapar
{
    public partial class fmVyaparDataImport : Form
    {
        #region Variable
        private clsQueryClassOledb objQueryOle = null;
        #endregion

        #region Constructor
        public fmVyaparDataImport()
        {
            InitializeComponent();
            // The header panel is built here rather than in InitializeComponent. It must be
            // created after that call and added to Controls by hand before its title label can be
            // set.
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            this.pnlTitle.LblTitle.Text = "Data Import (Vyapar)";
            
        }
        #endregion

        #region Event Function
        private void fmThirdPartyDataImport_Load(object sender, EventArgs e)
        {
            
        }
        #endregion


        private void btnPartyMaster_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // With Multiselect off, FileName holds the single chosen file.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Multiselect = false;

            // If the dialog is cancelled, nothing is read and no message is shown.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // The button is switched before any row is read, and nothing in this handler
                    // calls Enable on it again.
                    btnPartyMaster.Enable(false);
                    // Columns are read by header text: NAME, ADDRESS, GSTIN, Phone No# and EMAIL
                    // must all exist in the sheet, or the row access throws.
                    DataTable dt = AppClass.clsExcelFile.getDataTable(openFileDialog1.FileName, "Party Report$");
                    

                    // One AMS instance serves every row, so any field that must differ per row has
                    // to be assigned inside the loop.
                    AMS objAMS = new AMS();
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {

                            // A failure on one row shows its exception text and the loop goes on
                            // to the next row, so one bad row does not stop the import.
                            try
                            {
                                // Rows whose NAME is null, empty or whitespace are skipped without
                                // any message.
                                if (dr["NAME"] != DBNull.Value && dr["NAME"].ToString().Trim() != "")
                                {
                                    objAMS.M_ID = clsStaticMember.M_ID;
                                    // Every imported party is put under the balance id found for
                                    // the sundry debtor GL code.
                                    objAMS.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                                    objAMS.A_NAME = dr["NAME"].ToString();
                                    objAMS.A_ADR = dr["ADDRESS"].ToString();
                                    
                                    // Fields the sheet does not supply are set to empty strings
                                    // rather than left as they were.
                                    objAMS.A_CITY = "";
                                    objAMS.A_DIST = "";
                                    objAMS.A_AREA = "";
                                    objAMS.A_FOODLIC = "";
                                    objAMS.A_OTHRID = "";
                                    objAMS.A_DL_NO = "";
                                    objAMS.A_DL_NO2 = "";
                                    objAMS.A_GSTIN = dr["GSTIN"] == DBNull.Value ? "" : (string)dr["GSTIN"];
                                    // GSTIN is cut to at most 16 characters; an 18-character value
                                    // keeps only its first 16.
                                    if (objAMS.A_GSTIN.Length > 16)
                                    {
                                        objAMS.A_GSTIN = objAMS.A_GSTIN.Substring(0, 16);
                                    }
                                    // The same phone cell fills both the office phone and the
                                    // mobile number.
                                    objAMS.A_PH_OFF = dr["Phone No#"] == DBNull.Value ? "" : System.Convert.ToString(dr["Phone No#"]);
                                    objAMS.A_MOBILE = dr["Phone No#"] == DBNull.Value ? "" : System.Convert.ToString(dr["Phone No#"]);
                                    objAMS.A_EMAIL = dr["EMAIL"] == DBNull.Value ? "" : System.Convert.ToString(dr["EMAIL"]);
                                    objAMS.A_PIN = "";

                                    // The state comes from the leading two GSTIN characters. For
                                    // example, "27ABCDE1234F1Z5" gives "27", which parses to 27
                                    // and is passed to getStateIdByCode. If those two characters
                                    // are not digits, STATE_CD is not assigned in this pass.
                                    if (!string.IsNullOrEmpty(objAMS.A_GSTIN))
                                    {
                                        string stateNo = objAMS.A_GSTIN;
                                        if (stateNo.Length >= 2)
                                        {
                                            stateNo = stateNo.Substring(0, 2);
                                            int tempStateCd;
                                            bool isInt = int.TryParse(stateNo, out tempStateCd);
                                            if (isInt)
                                            {
                                                objAMS.STATE_CD = clsStaticMember.getStateIdByCode(tempStateCd);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // With no GSTIN, the party gets the state id for
                                        // clsStaticMember.STATE_CODE.
                                        objAMS.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
                                    }

                                    // SaveAMS_Import runs once per kept row, after every field for
                                    // that row is set.
                                    objAMS.SaveAMS_Import();
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }

                        }

                        // This message appears after the loop even if some rows failed and
                        // reported their own errors.
                        MessageBox.Show("Import Completed.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // An empty sheet ends here and nothing is saved.
                        MessageBox.Show("No Data Found.", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers failures outside the row loop, such as reading the file or
                    // sheet.
                    MessageBox.Show(ex.ToString());
                }
            }
        }


        /// <summary>
        /// Builds a number from only the digit characters of rawStr. For example, "Rs 1,250/-"
        /// becomes "1250", which gives 1250. A string with no digits returns 0. More digits than an
        /// int can hold make int.Parse throw OverflowException.
        /// </summary>
        private int getIntFromStr(string rawStr)
        {
            string tempStr = string.Empty;
            int returnVal = 0;
            for (int i = 0; i < rawStr.Length; i++)
            {
                if (char.IsDigit(rawStr[i]))
                {
                    tempStr += rawStr[i];
                }
            }
            if (tempStr.Length > 0)
            {
                returnVal = int.Parse(tempStr);
            }
            return returnVal;
        }


        private void btnConnect_Click(object sender, EventArgs e)
        {
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form. The designer wires the Close button to button1_Click, which does
            // the same.
            this.Close();
        }

        private void btnProductMaster_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Multiselect = false;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    btnProductMaster.Enable(false);
                   
                    // Product rows need the headers Item name*, Base Unit (x), Tax Rate, Purchase
                    // price, Sale price and Default Mrp.
                    DataTable dt = AppClass.clsExcelFile.getDataTable(openFileDialog1.FileName, "Export Items$");

                    // One PMS instance is reused for every row; the tax fields are set to 0
                    // when no rate branch matches.
                    PMS obpPms = new PMS();
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Unlike the party import, the item name is not trimmed, so a name of
                            // only spaces still passes this check.
                            if (dr["Item name*"] != DBNull.Value && dr["Item name*"].ToString() != "")
                            {
                                obpPms.M_ID = clsStaticMember.M_ID;
                                obpPms.P_NAME = dr["Item name*"].ToString();
                                // The packing text is the base unit cell, or an empty string when
                                // that cell is null.
                                obpPms.P_PACKING = dr["Base Unit (x)"] == DBNull.Value ? "" : (string)dr["Base Unit (x)"];
                                string tax = dr["Tax Rate"].ToString();
                                // Branches are tried in order and the first substring found wins.
                                // For example, "18%" contains neither "0", "5" nor "12", so it
                                // reaches the 18 branch and gives 9, 9 and 18.
                                if (tax.Contains("0"))
                                {
                                    obpPms.F_CGST  = 0;
                                    obpPms.F_SGST  = 0;
                                    obpPms.F_IGST  = 0;
                                }
                                else if (tax.Contains("5"))
                                {
                                    obpPms.F_CGST = (decimal)2.5;
                                    obpPms.F_SGST = (decimal)2.5;
                                    obpPms.F_IGST = 5;
                                }
                                else if (tax.Contains("12"))
                                {
                                    obpPms.F_CGST = 6;
                                    obpPms.F_SGST = 6;
                                    obpPms.F_IGST = 12;
                                }
                                else if (tax.Contains("18"))
                                {
                                    obpPms.F_CGST = 9;
                                    obpPms.F_SGST = 9;
                                    obpPms.F_IGST = 18;
                                }
                                else if (tax.Contains("28"))
                                {
                                    obpPms.F_CGST = 14;
                                    obpPms.F_SGST = 14;
                                    obpPms.F_IGST = 28;
                                }
                                else
                                {
                                    obpPms.F_CGST = 0;
                                    obpPms.F_SGST = 0;
                                    obpPms.F_IGST = 0;
                                }

                                // Case, per-box and per-unit counts are fixed at 1, and minimum
                                // stock is fixed at 0, for every imported product.
                                obpPms.F_CASE = 1;
                                obpPms.F_PERBOX = 1;
                                obpPms.F_PERUNIT = 1;
                                obpPms.F_MINSTOCK = 0;
                                obpPms.F_MFD = "";
                                obpPms.F_ORMFD = "";
                                // Each price is 0 when its cell is null or its text does not
                                // convert to a decimal.
                                obpPms.F_STRATE = dr["Purchase price"] == DBNull.Value ? 0 : ConvertToDecimal(dr["Purchase price"].ToString());
                                obpPms.F_TRADE = dr["Sale price"] == DBNull.Value ? 0 : ConvertToDecimal(dr["Sale price"].ToString());
                                obpPms.F_MRP = dr["Default Mrp"] == DBNull.Value ? 0 : ConvertToDecimal(dr["Default Mrp"].ToString());
                                // Every product gets the unit id looked up for "PCS", whatever
                                // unit the sheet names.
                                obpPms.UNIT_CODE = clsStaticMember.getUnitId("PCS");
                                // The id returned by SavePMSReturnId is not used here; one save is
                                // made per named row.
                                obpPms.SavePMSReturnId();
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
        }

        /// <summary>
        /// Converts text with Convert.ToDecimal and returns 0 on any exception. For example,
        /// "120.50" gives 120.50 and "abc" gives 0. Conversion follows the current culture's number
        /// format.
        /// </summary>
        private static decimal ConvertToDecimal(string str)
        {
            try
            {
                return Convert.ToDecimal(str);
            }
            catch
            {
                return 0;
            }
        }

        private void btnStock_Click(object sender, EventArgs e)
        {
        }

        private void btnSptOld_Click(object sender, EventArgs e)
        {
            try
            {
                // The old party and product tables are loaded once, up front, so each line can
                // look up its party and product ids in memory.
                AMS_OLD objAms = new AMS_OLD();
                DataTable dtAms = objAms.SelectAllAMS_OLD();
                PMS_OLD objPms = new PMS_OLD();
                DataTable dtPms = objPms.SelectAllPMS_OLD();
                DataTable dt = null;
                SPT objSpt = new SPT();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        objSpt.BILL_NO = dr["INVOICE"].ToString();
                        // The party id is found in dtAms from the PARTY text, and the product id
                        // is found below in dtPms from the CODE text.
                        objSpt.AMS_ID = OldDbaseImport.clsDbaseImportGetPartyId.getPartyId(dtAms, dr["PARTY"].ToString());
                        objSpt.F_DATE = Convert.ToDateTime(dr["DATE"]);
                        objSpt.SBT_ID = null;
                        objSpt.PMS_ID = OldDbaseImport.clsDbaseImportGetProductId.getProductId(dtPms, dr["CODE"].ToString());
                        objSpt.BAT_NO = dr["BATCH"].ToString();
                        objSpt.S_QNT = Convert.ToDecimal(dr["QUANT"]);
                        // Free quantity is kept as text, such as a DEAL of 10 and a DEALT of 2
                        // giving "10+2". It is empty unless both cells are present.
                        if (dr["DEAL"] != DBNull.Value && dr["DEALT"] != DBNull.Value)
                        {
                            objSpt.F_QNT = dr["DEAL"].ToString() + "+" + dr["DEALT"].ToString();
                        }
                        else
                        {
                            objSpt.F_QNT = "";
                        }
                        objSpt.AMOUNT = Convert.ToDecimal(dr["AMOUNT"]);
                        objSpt.F_DISC = Convert.ToDecimal(dr["DISC"]);
                        objSpt.F_RATE = Convert.ToDecimal(dr["RATE"]);
                        objSpt.F_MRP = Convert.ToDecimal(dr["MRP"]);
                        // Every imported line gets the same fixed type codes, the wholesale local
                        // bill type and box "B".
                        objSpt.F_STTYPE = 'F';
                        objSpt.CASH_CRDT = 'R';
                        // Expiry is stored as a two-digit month, a slash and a two-digit year. A
                        // null EXP uses the current date instead.
                        DateTime tempTime = dr["EXP"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["EXP"]);
                        objSpt.F_EXPDT = tempTime.ToString("MM") + "/" + tempTime.ToString("yy");
                        objSpt.F_RECSTO = 0 ;
                        objSpt.F_WHATTODO = 'N';
                        objSpt.F_NETP = 0;
                        objSpt.F_BILLTYPE =clsSbtEntryMember. F_BILLTYPE_WHOLE_SALE_LOCAL;
                        objSpt.F_BOX = "B";
                        objSpt.F_PTR = Convert.ToDecimal(dr["TRADE"]);
                        
                        objSpt.F_HSN = "";
                        // Only the CGST and SGST rates come from the row; all three tax amounts
                        // start at 0.
                        objSpt.F_IGSTRATE = 0;
                        objSpt.F_IGSTAMT = 0;
                        objSpt.F_IGST = 0;
                        objSpt.F_CGSTRATE =Convert.ToDecimal( dr["CTAX"]);
                        objSpt.F_CGSTAMT = 0;
                        objSpt.F_CGST = 0;
                        objSpt.F_SGSTRATE = Convert.ToDecimal(dr["LTAX"]);
                        objSpt.F_SGSTAMT = 0;
                        objSpt.F_SGST = 0;
                        // A nonzero CGST rate sets the IGST rate to twice that value; for example,
                        // a CTAX of 6 gives an IGST rate of 12.
                        if (objSpt.F_CGSTRATE != 0)
                        {
                            objSpt.F_IGSTRATE = objSpt.F_CGSTRATE * 2;
                        }
                        objSpt.IS_BILMK = true;
                        objSpt.SaveSPT();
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
        /// Handler for the designer's Close button; it closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
