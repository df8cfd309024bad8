using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.GstReports.EwayBill
{
    /// <summary>
    /// The invoice lookup grid of fmEwayBillSummaryPrint, bound to
    /// SBT.getAllInvoiceCashOrCreditForEwayBill.
    /// </summary>
    class clsEwayBillSummaryPrintExtension
    {
        /// <summary>
        /// Shows the GST columns of the chosen sale kind only; sorting is off so the rows keep the
        /// query's order.
        /// </summary>
        internal void questionMarkGrid(DataGridView grd, bool IsIgst, bool IsPartyWise)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.Columns["ID"].Visible = false;
            grd.Columns["AMS_ID"].Visible = false;
            string[] hide = IsIgst
                ? new string[] { "CGST/SGST AMT.5%", "CGST/SGST AMT.12%", "CGST/SGST AMT.18%", "CGST/SGST AMT.28%", "CGST 5%", "CGST 12%", "CGST 18%", "CGST 28%", "SGST 5%", "SGST 12%", "SGST 18%", "SGST 28%" }
                : new string[] { "IGST AMT.5%", "IGST AMT.12%", "IGST AMT.18%", "IGST AMT.28%", "IGST 5%", "IGST 12%", "IGST 18%", "IGST 28%" };
            foreach (string col in hide)
            {
                grd.Columns[col].Visible = false;
            }
            grd.Columns["Party Name/Address"].Width = 520;
            grd.Columns["Cancel"].Width = 70;
            grd.Columns["Date"].Width = 120;
            grd.Columns["No.of.Print"].Width = 50;
            GridClass.clsGridDesign.GridDesign_Purchase(grd, true);
            grd.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);
        }

        /// <summary>
        /// Selects the first row whose column starts with the typed text; with no match, the last
        /// row when the list is newest-last and the first row otherwise.
        /// </summary>
        internal void scrollToQuestionGrid(DataGridView gridQuestion, string txtToScrool, string colName)
        {
            int index = -1;
            foreach (DataGridViewRow gr in gridQuestion.Rows)
            {
                if (gr.Cells[colName].Value.ToString().StartsWith(txtToScrool))
                {
                    index = gr.Index;
                    break;
                }
            }
            selectRow(gridQuestion, index);
        }

        /// <summary>
        /// Same as scrollToQuestionGrid but matches the party id.
        /// </summary>
        internal void scrollToQuestionGrid_PartyWise(DataGridView gridQuestion, int ams_id)
        {
            int index = -1;
            foreach (DataGridViewRow gr in gridQuestion.Rows)
            {
                if (Convert.ToInt32(gr.Cells["AMS_ID"].Value) == ams_id)
                {
                    index = gr.Index;
                    break;
                }
            }
            selectRow(gridQuestion, index);
        }

        private void selectRow(DataGridView gridQuestion, int index)
        {
            if (index < 0)
            {
                index = clsStaticMember.IsSaleQuestoinMarkAscendingOrder ? 0 : gridQuestion.Rows.Count - 1;
            }
            gridQuestion.ClearSelection();
            gridQuestion.Rows[index].Selected = true;
            gridQuestion.FirstDisplayedScrollingRowIndex = index;
            gridQuestion.Focus();
            gridQuestion.CurrentCell = gridQuestion.Rows[index].Cells["Bill No."];
        }
    }
}
