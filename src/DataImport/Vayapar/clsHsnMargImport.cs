/*
 * Updates HSN codes and manufacturer names in existing product tables from records of SALETYPE.DBF
 * in the Marg import folder. Each method filters the DBF rows by their SGCODE group, trims the
 * values and runs two UPDATE statements per row, reporting progress through a shared status string
 * and the background worker. An error is shown in a message box and stops the remaining rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using GstBilling.DbClass;
using GstBilling.AppClass;

using OblaVio.DataImport;

namespace GstBilling.DataImport.Vayapar
{
    class clsHsnMargImport
    {
        internal void ImportHsn(System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                DataTable dt = DbfReader.ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "SALETYPE.DBF");
                // CopyToDataTable throws when no row matches, which ends the import through the
                // catch below.
                dt = dt.AsEnumerable().Where(r => r.Field<string>("SGCODE") == "COMMCD").CopyToDataTable();
                dt = clsDataTableWork.trimColumnValue(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The status text is set before ReportProgress so the progress handler can
                    // read it; the counter starts at 0.
                    clsMargDataImportStaticMember.StatusStrOfImport = "Updating HSN : " + i.ToString() + "/" + dt.Rows.Count.ToString();
                    bg.ReportProgress(0, 0);
                    DataRow dr = dt.Rows[i];
                    string hsn = dr["PARNAM"].ToString();
                    if (hsn.Length > 8)
                    { hsn = hsn.Substring(0, 8); }
                    decimal igst = Convert.ToDecimal(dr["IGST"]);
                    string safeHsn = hsn.Replace("'", "''");
                    // The code goes to every row whose IGST rate equals the record's rate or whose
                    // CGST rate is half of it, e.g. IGST 18 also matches CGST 9. When several
                    // records share a rate, the later one wins.
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_HSN='" + safeHsn + "' WHERE F_IGSTRATE='" + igst + "' OR F_CGSTRATE='" + igst/2 + "'");
                    clsQueryClass.ExcuteQuery("UPDATE SPT SET F_HSN='" + safeHsn + "' WHERE F_IGSTRATE='" + igst + "' OR F_CGSTRATE='" + igst/2 + "'");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        internal void ImportProductCompnay(System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                DataTable dt = DbfReader.ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "SALETYPE.DBF");
                dt = dt.AsEnumerable().Where(r => r.Field<string>("SGCODE") == "ZZZZZZ").CopyToDataTable();
                dt = clsDataTableWork.trimColumnValue(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clsMargDataImportStaticMember.StatusStrOfImport = "Updating Product Company : " + i.ToString() + "/" + dt.Rows.Count.ToString();
                    bg.ReportProgress(0, 0);
                    DataRow dr = dt.Rows[i];
                    string pName = (dr["PARNAM"] == DBNull.Value) ? "" : dr["PARNAM"].ToString();
                    string pCode = (dr["SCODE"] == DBNull.Value) ? "" : dr["SCODE"].ToString();
                    pName = pName.Replace("'", "''");
                    pCode = pCode.Replace("'", "''");

                    // Rows whose F_MFD still holds the company code get the name in both F_MFD and
                    // F_ORMFD. Single quotes were doubled above so the values stay inside the SQL
                    // literals.
                    clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD='" + pName + "',F_ORMFD='" + pName + "' WHERE F_MFD='" + pCode + "'");
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + pName + "',F_ORMFD='" + pName + "' WHERE F_MFD='" + pCode + "'");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
