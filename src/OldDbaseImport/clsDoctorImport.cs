/*
 * Copies every row of the DOCTOR table from the old dBase source into DOCT records, one SaveDOCT
 * call per row, turning null columns into empty strings. A single DOCT instance is reused, so all
 * five of its fields are overwritten before each save. Any exception ends the loop and shows its
 * full text in a message box, after the earlier rows have already gone through SaveDOCT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using System.Data.OleDb;
using GstBilling.AppClass;


namespace GstBilling.OldDbaseImport
{
    class clsDoctorImport
    {

        internal void ImportDoctor()
        {
            try
            {
                clsDbaseImportQueryClassDbase objCalss = new clsDbaseImportQueryClassDbase();
                DataTable dt = objCalss.GetDataTableDbf("SELECT DR_NAME,EDU_QUAL,SPECIALIST,CLINIC_ADR,CLINIC_PH FROM DOCTOR");
                DOCT objdoctor = new DOCT();
                DataRow dr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];

                    objdoctor.NAME = dr["DR_NAME"] == System.DBNull.Value ? "" : dr["DR_NAME"].ToString();
                    objdoctor.QUAL = dr["EDU_QUAL"] == System.DBNull.Value ? "" : dr["EDU_QUAL"].ToString();
                    objdoctor.SPCLST = dr["SPECIALIST"] == System.DBNull.Value ? "" : dr["SPECIALIST"].ToString();
                    objdoctor.CLNIC_ADR = dr["CLINIC_ADR"] == System.DBNull.Value ? "" : dr["CLINIC_ADR"].ToString();
                    objdoctor.CLNIC_PH = dr["CLINIC_PH"] == System.DBNull.Value ? "" : dr["CLINIC_PH"].ToString();

                    objdoctor.SaveDOCT();
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

    }

}
