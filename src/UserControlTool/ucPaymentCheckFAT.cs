/*
 * Shows the FAT rows linked to one sale or purchase bill and lets the user delete or edit them
 * directly in FAT. fillGrid loads the bill through SBT when Is_Sale is true and through PIT
 * otherwise, in both cases using SBT_ID as the ID. It then binds FAT rows that match the bill
 * number, account and M_ID, leaving out the bill's own sale or purchase entry types. Each
 * confirmed delete or edit writes to the database and then calls fillGrid again. Is_Sale and
 * SBT_ID must be set before fillGrid runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace GstBilling.UserControlTool
{
    public partial class ucPaymentCheckFAT : UserControl
    {
        public bool Is_Sale { get; set; }
        /// <summary>
        /// This is the SBT row ID for a sale, or the PIT row ID for a purchase.
        /// </summary>
        public int SBT_ID { get; set; }
        
        public DataGridView GridFat
        {
            get { return gridMain; }
            set { gridMain = value; }
        }
        DbClass.SBT objSbt = new DbClass.SBT();
        DbClass.PIT objPit = new DbClass.PIT();
        public ucPaymentCheckFAT()
        {
            InitializeComponent();
        }


        internal void fillGrid()
        {
            DataTable dtFat=null;
            // The sale branch leaves out 'RS' and 'CS' entries; the purchase branch leaves out the
            // CREDIT_PURCHASE and CASH_PURCHASE entry types.
            if (Is_Sale)
            {
                objSbt.ID = this.SBT_ID;
                objSbt.GetSBTDetailByID();
                   dtFat = DbClass.clsQueryClass.getDataTable("SELECT * FROM FAT WHERE  ENTRY!='RS' AND ENTRY!='CS' AND F_BILLNO='" + sqlLiteral(objSbt.BILL_NO) + "' AND A_CODE='" + sqlLiteral(objSbt.AMS_ID) + "' AND M_ID='"+AppClass.clsStaticMember.M_ID+"'");
            }
            else
            {
                objPit.ID = this.SBT_ID;
                objPit.GetPITDetailByID();
                dtFat = DbClass.clsQueryClass.getDataTable("SELECT * FROM FAT WHERE  ENTRY!='" + AppClass.clsFatStaticMember.CREDIT_PURCHASE + "' AND ENTRY!='" + AppClass.clsFatStaticMember.CASH_PURCHASE + "' AND F_BILLNO='" + sqlLiteral(objPit.INVOICE_NO) + "' AND A_CODE='" + sqlLiteral(objPit.AMS_ID) + "' AND M_ID='" + AppClass.clsStaticMember.M_ID + "'");
            }
            // The grid's columns come from FAT, so the handlers below depend on the ID, ENTRY,
            // REF_NO, F_CONTROL and AMOUNT columns being present.
            gridMain.DataSource = dtFat;
            GridClass.clsGridDesign.GridDesign_Purchase_FillColumn(gridMain, false);
            gridMain.AllowUserToAddRows = false;
            gridMain.PerformLayout();
        }

        /// <summary>
        /// Converts the value to a string (null becomes empty) and doubles single quotes so it can
        /// sit inside '...'; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Confirmation defaults to No; only Delete with Yes on a current row removes anything.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DialogResult dr = MessageBox.Show("Are you sure want to delete current row?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes && gridMain.CurrentRow != null)
                {
                    // The FAT row is deleted first, but ENTRY, REF_NO and the other cells are
                    // still read from the grid row, which keeps them until fillGrid refreshes it.
                    DbClass.clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE ID='" + sqlLiteral(gridMain.CurrentRow.Cells["ID"].Value) + "'");
                    string entry = gridMain.CurrentRow.Cells["ENTRY"].Value.ToString();
                    string refNo = gridMain.CurrentRow.Cells["REF_NO"].Value.ToString();
                    // For a 'CH' entry with either of these REF_NO values and a non-null
                    // F_CONTROL, the deleted amount is added back to the FAT row whose ID is
                    // F_CONTROL; deleting 500 raises that row's AMOUNT by 500.
                    if (entry == "CH")
                    {
                    if (refNo == AppClass.clsFatStaticMember.REF_NO_RTGS_PAID || refNo == AppClass.clsFatStaticMember.REF_NO_CHEQUE_DEPOSIT_IN_BNK)
                    {
                       
                            if (gridMain.CurrentRow.Cells["F_CONTROL"].Value != null && gridMain.CurrentRow.Cells["F_CONTROL"].Value != DBNull.Value)
                            {
                                int fatId = Convert.ToInt32(gridMain.CurrentRow.Cells["F_CONTROL"].Value);
                                decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["AMOUNT"].Value);
                                DbClass.clsQueryClass.ExcuteQuery("UPDATE FAT SET AMOUNT=AMOUNT+('"+amt+"') WHERE ID='" + fatId + "'");
                            }
                          
                        }

                    }
                    fillGrid();
                }
            }
        }

        /// <summary>
        /// The grid column name is used as the FAT column name, which works because the columns
        /// come from the bound FAT table. On No, the grid keeps the edited text but FAT is left
        /// unchanged.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure want to update?","Confirm",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                string str = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace("'", "''");
                string colName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                DbClass.clsQueryClass.ExcuteQuery("UPDATE FAT SET " + colName + "='" + str + "'  WHERE ID='" + sqlLiteral(gridMain.CurrentRow.Cells["ID"].Value) + "'");
                fillGrid();
            }
            

        }
    }
}
