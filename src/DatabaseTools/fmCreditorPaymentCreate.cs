/*
 * A maintenance form that rebuilds cheque-payment entries in the FAT table from the non-cash rows
 * of PCH for the current M_ID. One button deletes the credit entries tied to each cheque's bank,
 * and the other writes one entry per cheque group through a single shared FAT object. Running the
 * delete first means the create step does not stack on top of earlier rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.AppClass;
using GstBilling.Entry;


namespace GstBilling.DatabaseTools
{
    public partial class fmCreditorPaymentCreate : Form
    {
       /// <summary>
       /// One instance is reused for every row, so the create loop sets every field on each pass,
       /// including the nulls, to keep values from leaking between rows.
       /// </summary>
       private FAT objFat = new FAT();

       public fmCreditorPaymentCreate()
        {
           
            InitializeComponent();
        }

       private void fmDebitorPayment_Load(object sender, EventArgs e)
       {
           
       }

      
       private void btnClose_Click(object sender, EventArgs e)
       {
           this.Close();
       }

       /// <summary>
       /// Every matching PCH row issues its own DELETE, so cheques sharing a bank repeat the same
       /// statement; only the first one removes anything. The FAT condition has no M_ID term.
       /// </summary>
       private void button16_Click(object sender, EventArgs e)
       {
           DataTable dtb = DbClass.clsQueryClass.getDataTable("SELECT * FROM PCH WHERE F_CHQNO!='Cash Payment' AND M_ID='" + clsStaticMember.M_ID + "'");
           for (int i = 0; i < dtb.Rows.Count; i++)
           {
               DataRow dr = dtb.Rows[i];
               clsQueryClass.ExcuteQuery("DELETE FROM FAT WHERE DBT_CDT='C' AND A_CODE='" + dr["BANK_ID"] + "' AND ENTRY='" + clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT + "' ");
           }
           MessageBox.Show("Bank Entry Deleted Successfully.");
       }

       private void button17_Click(object sender, EventArgs e)
       {
           // Grouping by party, date, cheque number, bank and AMS_ID sums the split PCH rows of
           // one cheque into a single row. Each group yields one entry.
           DataTable dtb = DbClass.clsQueryClass.getDataTable("SELECT PCH.BNAME_ID, PCH.F_DATE, SUM(PCH.F_AMOUNT) AS F_AMOUNT, PCH.F_CHQNO, PCH.BANK_ID, SUM(PCH.F_DISC) AS F_DISC, SUM(PCH.F_INTE) AS F_INTE, SUM(PCH.F_BPL) AS F_BPL, PIT.AMS_ID FROM PCH INNER JOIN PIT ON PCH.PIT_ID = PIT.ID WHERE     (PCH.F_CHQNO <> 'Cash Payment') AND (PCH.M_ID = '" + clsStaticMember.M_ID + "') GROUP BY PCH.BNAME_ID, PCH.F_DATE, PCH.F_CHQNO, PCH.BANK_ID, PIT.AMS_ID");
           for (int i = 0; i < dtb.Rows.Count; i++)
           {
               DataRow dr = dtb.Rows[i];
               // A group whose sum is NULL gives DBNull here, and Convert.ToDecimal throws on it.
               decimal amt = Convert.ToDecimal(dr["F_AMOUNT"]);
               decimal inte = Convert.ToDecimal(dr["F_INTE"]);
               decimal disc = Convert.ToDecimal(dr["F_DISC"]);
               decimal bpl = Convert.ToDecimal(dr["F_BPL"]);
               objFat.F_DATE = clsDate.getDateFormStr_American(dr["F_DATE"].ToString());
               objFat.V_NO = Convert.ToInt32(dr["AMS_ID"]);
               objFat.ENTRY = clsFatStaticMember.CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT;
               objFat.F_COMP = clsStaticMember.getFirmSttype(Convert.ToInt32(dr["BNAME_ID"]));
               objFat.F_BDATE = null;
               objFat.F_BILLNO = null;
               objFat.F_CONTROL = null;
               // Example: cheque "123456" gives GID "123456" and PARTICULAR "By Cheque No.123456",
               // with no space.
               objFat.GID = dr["F_CHQNO"].ToString();
               objFat.DBT_CDT = 'C';
               objFat.A_CODE = Convert.ToInt32(dr["BANK_ID"]);
               objFat.PARTICULAR = "By Cheque No." + dr["F_CHQNO"].ToString();
               // Net paid amount. Example: 1000 + 50 - (20 + 30) = 1000.
               objFat.AMOUNT = amt + inte - (disc + bpl);
               objFat.SaveFAT();
           }
           MessageBox.Show("Created Successfully.");

       }
      
    }
}
