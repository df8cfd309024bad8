/*
 * Builds the exempt-supplies table for the GSTR-1 report and shows it in a grid. fillExemp clears
 * the grid, gets the table from getExemp, binds it, then writes "0" into empty cells. getExemp
 * fills four rows: inter-state and intra-state supplies, each to registered and to unregistered
 * persons. Each row's exempt amount comes from a getExempGstr1 call on the shared SBT object,
 * whose filters come from static report settings. The calls run in order, and a filter change
 * partway through gives the last two rows a different invoice type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.GstReports
{
    class clsEXEMPData
    {
        /// <summary>
        /// The object is kept between calls, but getExemp sets all of its filter properties again
        /// each time before it queries.
        /// </summary>
        SBT objSbt = new SBT();

        /// <summary>
        /// Any exception is swallowed, so on failure the grid is left empty or only partly filled.
        /// </summary>
        internal void fillExemp(DataGridView gridExemp)
        {
            try
            {
                // The grid is unbound first, so if getExemp throws, the grid shows nothing rather
                // than the old table.
                gridExemp.DataSource = null;
                DataTable tble = getExemp();
                gridExemp.DataSource = tble;

                for (int i = 0; i < gridExemp.Rows.Count; i++)
                {
                    // getExemp never fills these two columns, so their cells hold DBNull and this
                    // loop shows them as "0".
                    if (gridExemp.Rows[i].Cells["Nil Rated Supplies"].Value == DBNull.Value)
                        gridExemp.Rows[i].Cells["Nil Rated Supplies"].Value = "0";
                    if (gridExemp.Rows[i].Cells["Non-GST Supplies"].Value == DBNull.Value)
                        gridExemp.Rows[i].Cells["Non-GST Supplies"].Value = "0";
                }
            }
            catch (Exception) { }
        }

        private DataTable getExemp()
        {
            DataTable tblExemp = new DataTable();
            tblExemp.Columns.Add("Description", typeof(System.String));
            tblExemp.Columns.Add("Nil Rated Supplies", typeof(System.String));
            tblExemp.Columns.Add("Exempted(other than nil rated/non GST supply)", typeof(System.String));
            tblExemp.Columns.Add("Non-GST Supplies", typeof(System.String));

            // Joins four inter-state codes, each in single quotes and separated by commas, into
            // one string for getExempGstr1.
            string f_billtype = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";

            // These filters stay in force for all four getExempGstr1 calls below.
            objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
            objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1; objSbt.M_ID = clsStaticMember.M_ID;

            objSbt.BNAME_ID = clsGstReportStaticMember.BNAME_ID;
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            objSbt.F_CANCEL = false;

            DataRow row = tblExemp.NewRow();
            row["Description"] = "Inter-State supplies to registered persons";
            // For zero-GST reports the registered rows show "0.00" with no query, while the
            // unregistered rows further down always query.
            if (clsGstReportStaticMember.IsZeroGst_Gstr1)
            {
                row["Exempted(other than nil rated/non GST supply)"] = "0.00";
            }
            else
            {
                row["Exempted(other than nil rated/non GST supply)"] = objSbt.getExempGstr1(f_billtype);
            }
            tblExemp.Rows.Add(row);

            f_billtype = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'";
            row = tblExemp.NewRow();
            row["Description"] = "Intra-State supplies to registered persons";
            if (clsGstReportStaticMember.IsZeroGst_Gstr1)
            {
                row["Exempted(other than nil rated/non GST supply)"] = "0.00";
            }
            else
            {
                row["Exempted(other than nil rated/non GST supply)"] = objSbt.getExempGstr1(f_billtype);
            }
            tblExemp.Rows.Add(row);

            // From here on the filter is sale invoices instead of tax invoices, so only the two
            // unregistered rows use it.
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
            f_billtype = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";
            row = tblExemp.NewRow();
            row["Description"] = "Inter-State supplies to unregistered persons";
            row["Exempted(other than nil rated/non GST supply)"] = objSbt.getExempGstr1(f_billtype);
            tblExemp.Rows.Add(row);

            // This is the same local code list as the intra-state registered row uses.
            f_billtype = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'";
            row = tblExemp.NewRow();
            row["Description"] = "Intra-State supplies to unregistered persons";
            row["Exempted(other than nil rated/non GST supply)"] = objSbt.getExempGstr1(f_billtype);
            tblExemp.Rows.Add(row);

            return tblExemp;
        }
    }
}
