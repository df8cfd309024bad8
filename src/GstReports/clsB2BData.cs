/*
 * Builds the B2B invoice table of a GSTR-1 report and shows it in a grid. fillB2b calls getB2B,
 * which creates the column layout in the field dt. getB2B then runs three loaders in turn: sale,
 * plain and outward services. Each loader sets the period and filter values on the shared objSbt,
 * passes a list of bill-type codes to getB2BGstr1, and hands the result to makeFinalB2b, which
 * appends one output row per tax slab with a positive taxable amount. fillB2b then cleans receiver
 * names and colours rows with an invalid GSTIN or a zero rate. It stores the invalid-GSTIN list in
 * clsGstReportStaticMember.dtWorngGstinGstr1 and sets the column formats.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.AppClass;
using GstBilling.DbClass;
namespace GstBilling.GstReports
{
    class clsB2BData
    {
        

        /// <summary>
        /// Output table that makeFinalB2b appends to. getB2B replaces it with a new, empty table on
        /// every call, so makeFinalB2b must run only after getB2B has created it.
        /// </summary>
        DataTable dt;

        

        /// <summary>
        /// Reused by all three loaders. Each loader sets all five filter properties again before it
        /// queries, so no filter value carries over from one loader to the next.
        /// </summary>
        DbClass.SBT objSbt = new DbClass.SBT();
        /// <summary>
        /// Reused for every cess lookup. getCessAmtByGstPercent overwrites SBT_ID and F_CGSTRATE
        /// before each query.
        /// </summary>
        DbClass.SPT objSpt = new DbClass.SPT();
        /// <summary>
        /// Fills the grid, then post-processes it row by row. Any exception is shown in a message
        /// box, which can leave the grid bound but only partly coloured or formatted.
        /// </summary>
        internal void fillB2b(DataGridView gridB2B)
        {
            try
            {
                // This local shadows the field but refers to the same table that getB2B just
                // filled.
                DataTable dt = getB2B();
                // The grid is bound before names are edited, so the edits to the DataTable rows
                // show through the binding. The later loop reads the grid cells, not the table.
                gridB2B.DataSource = dt;
                DataRow row;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    row = dt.Rows[i];
                    // Each receiver name is passed through removeOldCode and written back. This
                    // runs before the GSTIN check copies Receiver Name from the grid, so the error
                    // list gets the processed names.
                    row["Receiver Name"] = GstBilling.AppClass.clsStringFormating.removeOldCode(row["Receiver Name"].ToString());

                }
                #region change column "GSTIN/UIN of Recipient" color and 0% Gst Column Color

                string gstin;
                // Gets one row per grid row that fails the GSTIN check. An invoice split into
                // several tax slabs appears once per slab, so the same bill number can be listed
                // more than once.
                DataTable dtWrongGstin = new DataTable();
                dtWrongGstin.Columns.Add("GSTIN", typeof(string));
                dtWrongGstin.Columns.Add("Bill No", typeof(string));
                dtWrongGstin.Columns.Add("Party", typeof(string));
                for (int i = 0; i < gridB2B.Rows.Count; i++)
                {
                    // Any empty cess cell is set to 0 so every row shows a number in that column.
                    if (gridB2B.Rows[i].Cells["Cess Amount"].Value == DBNull.Value)
                    {
                        gridB2B.Rows[i].Cells["Cess Amount"].Value = "0";
                    }
                    
                    gstin = gridB2B.Rows[i].Cells["GSTIN/UIN of Recipient"].Value.ToString();

                    // A row whose GSTIN fails GSTIN.IsValid is shaded pink and recorded with its
                    // bill number and party.
                    if (GstBilling.AppClass.GSTIN.IsValid(gstin) == false)
                    {
                        gridB2B.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        DataRow drGstinError = dtWrongGstin.NewRow();
                        drGstinError["GSTIN"] = gstin;
                        drGstinError["Bill No"] = gridB2B.Rows[i].Cells["Invoice Number"].Value;
                        drGstinError["Party"] = gridB2B.Rows[i].Cells["Receiver Name"].Value;
                        dtWrongGstin.Rows.Add(drGstinError);
                    }
                    // This check runs after the GSTIN check. A row that has both an invalid GSTIN
                    // and a zero rate ends up yellow, yet it is still listed in dtWrongGstin.
                    if (Convert.ToDecimal(gridB2B.Rows[i].Cells["Rate"].Value) == 0)
                    {
                        gridB2B.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                }
                // Replaces whatever list an earlier run stored, so the shared list always
                // describes the latest fill.
                clsGstReportStaticMember.dtWorngGstinGstr1 = dtWrongGstin;
                #endregion
                // The format "0.00##" shows two to four decimals. For example, 1234.5 shows as
                // 1234.50 and 12.34567 shows as 12.3457.
                gridB2B.Columns["Invoice date"].DefaultCellStyle.Format = "dd-MMM-yyyy";
                gridB2B.Columns["Invoice Value"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Rate"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Invoice Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception ex)
            {
                // Catches failures in binding, the row loop and formatting alike, and shows the
                // full exception text.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Creates the output schema, then appends rows from the three loaders. Their call order
        /// sets the row order: sale, then plain, then outward services.
        /// </summary>
        private DataTable getB2B()
        {
            dt = new DataTable();

            // makeFinalB2b writes these columns by name. It never assigns Applicable % of Tax Rate
            // or E-Commerce GSTIN, so those columns stay empty.
            dt.Columns.Add("GSTIN/UIN of Recipient", typeof(string));
            dt.Columns.Add("Receiver Name", typeof(string));
            dt.Columns.Add("Invoice Number", typeof(string));
            dt.Columns.Add("Invoice date", typeof(DateTime));
            dt.Columns.Add("Invoice Value", typeof(double));
            dt.Columns.Add("Place Of Supply", typeof(string));
            dt.Columns.Add("Reverse Charge", typeof(string));
            dt.Columns.Add("Applicable % of Tax Rate", typeof(string));
            dt.Columns.Add("Invoice Type", typeof(string));
            dt.Columns.Add("E-Commerce GSTIN", typeof(string));
            // Rate is a double column. makeFinalB2b assigns the strings "0.00", "5", "12", "18"
            // and "28", which the column stores as the numbers 0, 5, 12, 18 and 28.
            dt.Columns.Add("Rate", typeof(double));
            dt.Columns.Add("Taxable Value", typeof(double));
            dt.Columns.Add("Cess Amount", typeof(double));


            SaleLocalIgst();
            PlainLocalIgst();
            OutwardLocalIgst();
            
            

            return dt;

        }
        /// <summary>
        /// Loads tax-invoice bills of six bill types for the report period and firm filters:
        /// wholesale, distribution and retail, each in its local and IGST form.
        /// </summary>
        private void SaleLocalIgst()
        {
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            // Each char code is wrapped in single quotes and the codes are joined by commas. Two
            // codes A and B would give 'A','B'.
            string F_BILLTYPE = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'" +
                ",'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "'" +
                " ,'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "'";
            //Sales B2B Local Igst
            makeFinalB2b(objSbt.getB2BGstr1(F_BILLTYPE));
        }
        /// <summary>
        /// Loads tax-invoice bills for the two outward services types, local and IGST, with the
        /// same filters as the other loaders.
        /// </summary>
        private void OutwardLocalIgst()
        {
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            string F_BILLTYPE = "'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'" +
                ",'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";
            // Outward Services Local Igst
            makeFinalB2b(objSbt.getB2BGstr1(F_BILLTYPE));
        }
        /// <summary>
        /// Loads tax-invoice bills for the two plain types, local and IGST, with the same filters
        /// as the other loaders.
        /// </summary>
        private void PlainLocalIgst()
        {
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            string F_BILLTYPE = "'" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'" +
                ",'" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "'";
            //Plain Local Igst
            makeFinalB2b(objSbt.getB2BGstr1(F_BILLTYPE));
        }
        /// <summary>
        /// Turns each fetched invoice into one output row per slab with a positive amount. The
        /// first char of F_BILLTYPE picks the column set. The four IGST codes listed below read the
        /// F_IGSTAM columns, and any other code reads the F_TCSG columns. The zero-rate slab reads
        /// F_SGSTAM0 in both branches.
        /// </summary>
        private void makeFinalB2b(DataTable dtTemp)
        {
            try
            {
                DataRow dr = null;
                char F_BILLTYPE = ' ';
                for (int i = 0; i < dtTemp.Rows.Count; ++i)
                {
                   

                    // With this per-row try, a bad invoice produces a message naming its party and
                    // the loop continues. Slab rows already added for that invoice stay in dt. For
                    // example, if its 5% row was added and its 12% amount fails to convert, the 5%
                    // row remains.
                    try
                    {
                        // Only the first character is compared. An empty bill type throws here,
                        // and the per-row catch handles it.
                        F_BILLTYPE = dtTemp.Rows[i]["F_BILLTYPE"].ToString()[0];
                        if (F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST ||
                            F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST ||
                            F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST ||
                            F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST
                            )
                        {
                            #region Zero% Gst
                            // Zero-rate rows are emitted only when IsZeroGst_Gstr1 is set. If it
                            // is not set, zero-rated amounts are left out of the table.
                            if (clsGstReportStaticMember.IsZeroGst_Gstr1 && Convert.ToDecimal(dtTemp.Rows[i]["F_SGSTAM0"]) > 0)
                            {
                                dr = dt.NewRow();
                                // Source fields are read by position: 0 is the GSTIN, 1 the name,
                                // 2 the invoice number, 3 the date and 4 the invoice value.
                                // Changing the column order of the query result would put values
                                // in the wrong fields.
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                // Place of supply comes from the first two characters of the
                                // GSTIN. "07..." converts to 7, which getStateOfSupply renders as
                                // "07-" followed by the state name. A GSTIN shorter than two
                                // characters, or one not starting with digits, throws, and the
                                // per-row catch handles it.
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                // The cess lookup passes half the slab rate: 0, 2.5, 6, 9 or 14
                                // for the 0, 5, 12, 18 and 28 slabs. The same halves are passed
                                // for IGST rows too.
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 0);
                                dr["Rate"] = "0.00";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_SGSTAM0"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 5% Gst
                            // An invoice with amounts in both the 5% and 18% columns yields two
                            // rows. Both repeat the same invoice number and full Invoice Value,
                            // but each has its own Rate and Taxable Value.
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM5"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 2.5M);
                                dr["Rate"] = "5";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM5"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 12% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM12"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 6);
                                dr["Rate"] = "12";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM12"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 18% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM18"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 9);
                                dr["Rate"] = "18";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM18"]; ;
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 28% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM28"]) > 0)
                            {

                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 14);
                                dr["Rate"] = "28";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM28"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                        }
                        else
                        {
                            #region Zero% Gst
                            // This is the local branch. Its zero-rate slab follows the same
                            // IsZeroGst_Gstr1 rule and reads the same F_SGSTAM0 column as the IGST
                            // branch.
                            if (clsGstReportStaticMember.IsZeroGst_Gstr1 && Convert.ToDecimal(dtTemp.Rows[i]["F_SGSTAM0"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 0);
                                dr["Rate"] = "0.00";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_SGSTAM0"];
                                dt.Rows.Add(dr);
                            }
                            #endregion

                            #region 5% Gst
                            // Local rows take their taxable amounts from F_TCSG5, F_TCSG12,
                            // F_TCSG18 and F_TCSG28. The cess half-rates match the IGST branch.
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG5"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 2.5M);
                                dr["Rate"] = "5";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG5"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 12% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG12"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 6);
                                dr["Rate"] = "12";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG12"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 18% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG18"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 9);
                                dr["Rate"] = "18";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG18"]; ;
                                dt.Rows.Add(dr);
                            }
                            #endregion
                            #region 28% Gst
                            if (Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG28"]) > 0)
                            {
                                dr = dt.NewRow();
                                dr["GSTIN/UIN of Recipient"] = dtTemp.Rows[i].ItemArray[0];
                                dr["Receiver Name"] = dtTemp.Rows[i].ItemArray[1];
                                dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                                dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                                dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                                dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                                dr["Reverse Charge"] = "N";
                                dr["Invoice Type"] = "Regular";
                                dr["Cess Amount"] = getCessAmtByGstPercent(Convert.ToInt32(dtTemp.Rows[i]["ID"]), 14);
                                dr["Rate"] = "28";
                                dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG28"];
                                dt.Rows.Add(dr);
                            }
                            #endregion
                        }
                        
                    }
                    catch (Exception)
                    {
                        // Shows the party name from position 1 so the user can find the bad
                        // record. The loop then moves to the next invoice.
                        MessageBox.Show("Data Error In Party : " + dtTemp.Rows[i].ItemArray[1].ToString());
                    }
                    
                    
                    
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row handling, such as a null dtTemp. Only this
                // batch stops. getB2B goes on to the next loader.
                MessageBox.Show(ex.ToString());
            }
        }
        
        
      
        
        /// <summary>
        /// Sets the bill id and the half-rate on the shared objSpt, then returns the cess amount
        /// its query gives for that slab.
        /// </summary>
        private decimal getCessAmtByGstPercent(int SBT_ID,decimal CGST_PRECENT)
        {
            objSpt.SBT_ID = SBT_ID;
            objSpt.F_CGSTRATE = CGST_PRECENT;
          return  objSpt.getCessAmtByGstPercent();
        }
        private string getStateOfSupply(int stateCode)
        {
            // The code is zero-padded to two digits before the state name is appended. A code of 7
            // gives "07-" followed by the name that getStateNameByCode returns.
            return stateCode.ToString().PadLeft(2,'0') + "-" + clsStaticMember.getStateNameByCode(stateCode);
        }

    }
}
