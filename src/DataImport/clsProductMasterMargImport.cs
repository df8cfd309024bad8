/*
 * Imports product records from PRO.DBF into PMS one row at a time, reporting progress through the
 * background worker. Each saved product gets a PMS_OLD row linking its new id to the row's CODE.
 * Once all rows are processed, updateDivision derives each product's P_DIVISION from that linked
 * code. An error in a row is shown and the loop moves on, while an error reading the file ends the
 * import.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbfReader;
using GstBilling.DataImport;
using GstBilling.AppClass;
using GstBilling.OldDbaseImport;
using GstBilling.DbClass;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    class clsProductMasterMargImport
    {
        internal void Import(BackgroundWorker bg)
        {
            try
            {
                DataTable dtbl = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PRO.DBF");
                dtbl = clsDataTableWork.trimColumnValue(dtbl);
                // One PMS object is reused; every field set below is reassigned for each row.
                PMS pms = new PMS();
                PMS_OLD pmsOld = new PMS_OLD();
                if (dtbl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        try
                        {
                            // The counter is zero-based, so the first row shows as 0/N.
                            clsMargDataImportStaticMember.StatusStrOfImport = "Product Master : " + i.ToString() + "/" + dtbl.Rows.Count.ToString();
                            bg.ReportProgress(0, 0);
                            DataRow dr = dtbl.Rows[i];
                            string pName = dr["PRODUCT"] == DBNull.Value ? "No Product Name" : (dr["PRODUCT"]).ToString();
                            pms.M_ID = clsStaticMember.M_ID;
                            pms.P_NAME = pName;
                            pms.P_PACKING = dr["PACKING"] == DBNull.Value ? "" : (string)dr["PACKING"];
                            pms.F_CGST = dr["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CGST"]);
                            // SGST is filled from the CGST column.
                            pms.F_SGST = dr["cGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CGST"]);
                            pms.F_IGST = dr["IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["IGST"]);
                            pms.F_CASE = 1;
                            pms.F_PERBOX = 1;
                            // The per-unit count comes from the packing text; a missing packing
                            // means 1. A non-string PACKING makes the cast throw, which the row's
                            // catch reports.
                            pms.F_PERUNIT = dr["PACKING"] == DBNull.Value ? 1 : clsProductPacking.getUnitFromPacking((string)dr["PACKING"]);
                            pms.F_MINSTOCK = 0;
                            pms.F_MFD = dr["GCODE"] == DBNull.Value ? "" : (string)dr["GCODE"];
                            pms.F_ORMFD = dr["GCODE"] == DBNull.Value ? "" : (string)dr["GCODE"];
                            // Rates go through ConvertToDecimal, so text that won't parse stores 0
                            // instead of failing the row.
                            pms.F_STRATE = dr["RATEA"] == DBNull.Value ? 0 : ConvertToDecimal((dr["RATEA"]).ToString());
                            pms.F_TRADE = dr["PRATE"] == DBNull.Value ? 0 : ConvertToDecimal((dr["PRATE"]).ToString());
                            pms.F_MRP = dr["MRP"] == DBNull.Value ? 0 : ConvertToDecimal((dr["MRP"]).ToString());                            
                            if (dr["UNIT"] != DBNull.Value)
                            {
                                pms.UNIT_CODE = clsStaticMember.getUnitId(dr["UNIT"].ToString());
                            }
                            else
                            {
                                pms.UNIT_CODE = clsStaticMember.getUnitId("PCS");
                            }
                            // A non-positive id means no product row was returned, so no PMS_OLD
                            // link is written.
                            int pmsId = pms.SavePMSReturnId();
                            if (pmsId > 0)
                            {
                                pmsOld.PMS_CODE = dr["CODE"].ToString();
                                pmsOld.PMS_ID = pmsId;
                                pmsOld.SavePMS_OLD();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    updateDivision();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// Any conversion failure, e.g. an empty string or "abc", gives 0.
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

        /// <summary>
        /// Sets P_DIVISION for every product with a PMS_OLD link, including those from earlier
        /// imports, to characters 2–3 of the old code. SQL SUBSTRING is 1-based, so code A12345
        /// gives 12.
        /// </summary>
        private void updateDivision()
        {
            clsQueryClass.ExcuteQuery("UPDATE PMS SET PMS.P_DIVISION=SUBSTRING(PMS_OLD.PMS_CODE,2,2) FROM PMS INNER JOIN PMS_OLD ON PMS.ID=PMS_OLD.PMS_ID");
        }
    }    
}
