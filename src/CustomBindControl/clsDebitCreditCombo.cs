/*
 * Supplies a two-row table, Credit with code "C" and Debit with code "D", and binds it to a
 * ComboBox so the list shows the text and SelectedValue yields the code.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsDebitCreditCombo
    { 
        /// <summary>
        ///  Bind Type
        /// </summary>
       public void fillCombo(ComboBox cmb)
        {
            cmb.DataSource = getTable();
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

       /// <summary>
       ///  Return Table
       /// </summary>
       internal DataTable getTable()
       {
           DataTable dt = new DataTable();
           dt.Columns.Add("TXT",typeof(string));
           dt.Columns.Add("ID", typeof(char));
           
           // Credit is added first, so it is the item selected by default once the table is bound.
           DataRow dr = dt.NewRow();
           dr[0] = "Credit";
           dr[1] = "C";
           dt.Rows.Add(dr);
           
           dr = dt.NewRow();
           dr[0] = "Debit";
           dr[1] = "D";
           dt.Rows.Add(dr);

           return dt;
       }
    }
}
