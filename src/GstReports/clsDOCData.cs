/*
 * Builds the document-summary table for the GSTR-1 report and shows it in a grid. fillDoc calls
 * getDoc, which asks the shared SBT object for the bill series in the report period. For each
 * series it calls getTempBill for that series' bills and getCancelBill for its cancelled count,
 * adding one row per series with the first and last numbers. All three methods reuse the single
 * objSbt field and set its filters from clsGstReportStaticMember and clsStaticMember before each
 * query, so its properties carry over from one call to the next.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using System.Data;

namespace GstBilling.GstReports
{
    class clsDOCData
    {
        /// <summary>
        /// One SBT instance per clsDOCData, shared by every query here; properties set by one
        /// method, including BILL_NO and F_CANCEL, stay set for the next.
        /// </summary>
        GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT();
        internal void fillDoc(DataGridView gridHsn)
        {
            try
            {
                // Clearing the source first drops the old columns, so the grid regenerates them
                // from the new table.
                gridHsn.DataSource = null;

                DataTable mDt =getDoc();
                gridHsn.DataSource = mDt;
                // These names must match the columns created in getDoc exactly; a mismatch throws,
                // and the catch turns it into a message box.
                gridHsn.Columns["Total Number"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Cancelled"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
               
            }
            catch (Exception ex)
            {
                // Any failure, from a query or a column lookup, is shown as the full exception
                // text; if it happens before binding, the grid stays empty.
                MessageBox.Show(ex.ToString());
            }
        }
        private DataTable getDoc()
        {
            // Builds a quoted, comma-separated value list of the eight outward bill types; for two
            // types X and Y it would read 'X','Y'.
            string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            // Each returned row's BILL_NO is treated as one bill series. BILL_NO is not set here,
            // so this query sees whatever value objSbt last held.
            DataTable mDt = objSbt.getDocSerialGstr1(strBillType);
                DataTable mDt_1 = new DataTable();
                // All five columns are strings, so the integer counts assigned below are stored as
                // text; the double space in the first name must be kept wherever it is looked up.
                mDt_1.Columns.Add("Nature  of Document",typeof(string));
                mDt_1.Columns.Add("Sr. No. From", typeof(string));
                mDt_1.Columns.Add("Sr. No. To", typeof(string));
                mDt_1.Columns.Add("Total Number", typeof(string));
                mDt_1.Columns.Add("Cancelled", typeof(string));
                string billSerial = "";
                for(int i =0; i <mDt.Rows.Count;i++)
                {
                    billSerial = mDt.Rows[i]["BILL_NO"].ToString();
                    // getTempBill does not set F_CANCEL, so from the second series on it runs with
                    // the true value left by the previous getCancelBill.
                    DataTable mDt_2 = getTempBill(billSerial);
                    // A series with no bills yields no row in the summary.
                    if (mDt_2.Rows.Count > 0)
                    {
                        DataRow dr11 = mDt_1.NewRow();
                        dr11["Nature  of Document"] = "Invoices for outward supply";
                        // From and To are the first and last rows in the order returned. For rows
                        // 101, 102 and 105 this gives From 101, To 105, Total 3.
                        dr11["Sr. No. From"] = mDt_2.Rows[0]["BILL_NO"].ToString();
                        dr11["Sr. No. To"] = mDt_2.Rows[mDt_2.Rows.Count - 1]["BILL_NO"].ToString();
                        dr11["Total Number"] = mDt_2.Rows.Count;
                        dr11["Cancelled"] = getCancelBill(billSerial);
                        mDt_1.Rows.Add(dr11);
                    }
                }
                return mDt_1;
        }
        private DataTable getTempBill(string billSerial)
        {
            string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            // Narrows the query to the single series passed in by getDoc.
            objSbt.BILL_NO = billSerial;
            DataTable mDt = objSbt.getDocAllGstr1(strBillType);
            return mDt;
        }
        /// <summary>
        /// Counts cancelled bills of one series. It sets F_CANCEL on the shared objSbt, and nothing
        /// here resets it. This type list has the same eight entries as the others.
        /// </summary>
        private int getCancelBill(string billSerial)
        {
            string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL +
                                "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";
            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
            objSbt.BILL_NO = billSerial;
            objSbt.F_CANCEL = true;
            int cancel = objSbt.getDocGstr1_CancelBill(strBillType);
            return cancel;
        }
    }
}
