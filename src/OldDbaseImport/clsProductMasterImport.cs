/*
 * Copies product master records from dBase tables into the PMS store: first the current year's
 * table, then the previous year's table if its file exists, and finally each linked product's
 * division. Each saved product gets a PMS_OLD row that links its old P_CODE to the new ID. The
 * previous-year pass reads those links first and skips codes already linked, so a product found in
 * both years keeps its current-year values. Progress goes out through the static status string
 * plus a ReportProgress call on the supplied worker, and errors are shown in message boxes rather
 * than thrown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.ComponentModel;

namespace GstBilling.OldDbaseImport
{
    class clsProductMasterImport
    {
        /// <summary>
        /// Runs on the caller's BackgroundWorker, which must allow progress reports because
        /// ReportProgress is called for every row. The previous-year pass and the division update
        /// run only when the current-year query returns at least one row.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            try
            {
                clsDbaseImportQueryClassDbase cls = new clsDbaseImportQueryClassDbase();
                // The inner join keeps only products that also have a row in the matching PPT
                // table, and DISTINCT folds the identical rows the join gives a product with
                // several PPT rows. PMS99 and PPT99 are placeholders that are replaced below.
                string query = "SELECT DISTINCT PMS99.P_CODE, PMS99.P_NAME, PMS99.P_PACKING, PMS99.F_CGST, PMS99.F_SGST, PMS99.F_IGST, PMS99.F_CASE, PMS99.F_PERBOX, PMS99.F_PERUNIT, PMS99.F_MINSTOCK, PMS99.F_MFD, PMS99.F_ORMFD, PMS99.F_STRATE, PMS99.F_TRADE, PMS99.F_MRP, PMS99.F_WHATLOT,PMS99.F_IOCDCODE FROM PMS99 INNER JOIN PPT99 ON PMS99.P_CODE=PPT99.P_CODE";

                // Table names carry the year suffix, so a dBaseYear of 18 queries PMS18 joined to
                // PPT18.
                query = query.Replace("PMS99", ("PMS" + clsDbaseImportStaticMember.dBaseYear));
                query = query.Replace("PPT99", ("PPT" + clsDbaseImportStaticMember.dBaseYear));

                DataTable dtPms = cls.GetDataTableDbf(query);


                // One PMS object and one PMS_OLD object serve every row, and the fields set below
                // are reassigned for each row before it is saved.
                GstBilling.DbClass.PMS pms = new GstBilling.DbClass.PMS();
                GstBilling.DbClass.PMS_OLD pmsOld = new DbClass.PMS_OLD();
                DataRow dr;

                if (dtPms.Rows.Count > 0)
                {
                    for (int i = 0; i < dtPms.Rows.Count; i++)
                    {
                        // A failure on one row is shown and the loop moves on to the next row, so
                        // one bad record does not stop the import.
                        try
                        {
                            // The counter is zero-based, so the first of 250 rows shows "0/250".
                            clsDbaseImportStaticMember.StatusStrOfImport = "Product Master : " + i.ToString() + "/" + dtPms.Rows.Count.ToString();
                            bg.ReportProgress(0, 0);

                            dr = dtPms.Rows[i];
                            string pName = (dr["P_NAME"] == DBNull.Value ? "No Product Name" : dr["P_NAME"].ToString());
                            
                            pms.M_ID = AppClass.clsStaticMember.M_ID;

                            pms.P_NAME = pName;
                            pms.P_PACKING = dr["P_PACKING"] == DBNull.Value ? "" : (String)dr["P_PACKING"];
                            pms.F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                            pms.F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                            pms.F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);
                            pms.F_CASE = dr["F_CASE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CASE"]);
                            pms.F_PERBOX = dr["F_PERBOX"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PERBOX"]);
                            // Units per pack come from the packing text through
                            // getUnitFromPacking, not from the F_PERUNIT column. A product with no
                            // packing counts as 1 unit.
                            pms.F_PERUNIT = dr["P_PACKING"] == DBNull.Value ? 1 : (decimal)clsProductPacking.getUnitFromPacking((string)dr["P_PACKING"]);
                            pms.F_MINSTOCK = dr["F_MINSTOCK"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_MINSTOCK"]);
                            pms.F_MFD = dr["F_MFD"] == DBNull.Value ? "" : (String)dr["F_MFD"];
                            pms.F_ORMFD = dr["F_ORMFD"] == DBNull.Value ? "" : (String)dr["F_ORMFD"];
                            // The three rates are parsed through ConvertToDecimal, so unparsable
                            // text becomes 0. The GST and case fields above use Convert.ToDecimal
                            // directly, so a bad value there sends the whole row to the catch
                            // below.
                            pms.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_STRATE"].ToString());
                            pms.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_TRADE"].ToString());
                            pms.F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_MRP"].ToString());
                            // The F_WHATLOT text is looked up as a unit name, and a missing value
                            // falls back to the PCS unit.
                            if (dr["F_WHATLOT"] != DBNull.Value)
                            {
                                pms.UNIT_CODE = AppClass.clsStaticMember.getUnitId(dr["F_WHATLOT"].ToString());
                            }
                            else
                            {
                                pms.UNIT_CODE = AppClass.clsStaticMember.getUnitId("PCS");
                            }
                            pms.F_UNQCODE = (dr["F_IOCDCODE"] == DBNull.Value ? "" : dr["F_IOCDCODE"].ToString());

                            // A row without a product code is dropped before saving, even though
                            // its fields were filled above, so every product saved here has a code
                            // for its PMS_OLD link.
                            if (dr["P_CODE"] == DBNull.Value)
                            {
                                continue;
                            }

                            // Only a positive returned ID counts as a saved product. Any other
                            // result writes no PMS_OLD link, and the row is passed over without a
                            // message.
                            int pmsMasterId = pms.SavePMSReturnId();

                            if (pmsMasterId > 0)
                            {
                                pmsOld.PMS_CODE = (string)dr["P_CODE"];
                                pmsOld.PMS_ID = pmsMasterId;
                                pmsOld.SavePMS_OLD();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    // Runs after the current-year loop, so the link table read in the
                    // previous-year pass already holds the links written here.
                    Import_OneYearOld(bg);

                    // Must follow both passes, because the division comes from PMS_OLD codes and
                    // only products with a link are updated.
                    updateDivision();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void Import_OneYearOld(BackgroundWorker bg)
        {
            try
            {
                // The previous year is the numeric year minus one, so a dBaseYear of 18 gives "17"
                // and the tables PMS17 and PPT17.
                string str = (Convert.ToInt32(clsDbaseImportStaticMember.dBaseYear) - 1).ToString();

                string file = clsDbaseImportStaticMember.dbfPath + "PMS" + str;
                // Returns quietly when the previous PMS table is missing under either the upper-
                // or the lower-case extension.
                if (!File.Exists(file + ".DBF") && !File.Exists(file + ".dbf"))
                    return;

                clsDbaseImportQueryClassDbase cls = new clsDbaseImportQueryClassDbase();
                string query = "SELECT DISTINCT PMS99.P_CODE, PMS99.P_NAME, PMS99.P_PACKING, PMS99.F_CGST, PMS99.F_SGST, PMS99.F_IGST, PMS99.F_CASE, PMS99.F_PERBOX, PMS99.F_PERUNIT, PMS99.F_MINSTOCK, PMS99.F_MFD, PMS99.F_ORMFD, PMS99.F_STRATE, PMS99.F_TRADE, PMS99.F_MRP, PMS99.F_WHATLOT,PMS99.F_IOCDCODE FROM PMS99 INNER JOIN PPT99 ON PMS99.P_CODE=PPT99.P_CODE";
                query = query.Replace("PMS99", ("PMS" + str));
                query = query.Replace("PPT99", ("PPT" + str));
                DataTable dt = cls.GetDataTableDbf(query);

                GstBilling.DbClass.PMS pms = new GstBilling.DbClass.PMS();
                GstBilling.DbClass.PMS_OLD pmsOld = new DbClass.PMS_OLD();
                // The snapshot of existing old-code links is taken once, before the loop, and
                // links saved during this loop are not added to it.
                DataTable dtAllPms = pmsOld.SelectAllPMS_OLD();
                DataRow dr;

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        clsDbaseImportStaticMember.StatusStrOfImport = "Product Master(OLD) : " + i.ToString() + "/" + dt.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);

                        dr = dt.Rows[i];

                        if (dr["P_CODE"] == DBNull.Value)
                            continue;

                        // A nonzero ID means this old code is already linked, so the older record
                        // is ignored.
                        if (clsDbaseImportGetProductId.getProductId(dtAllPms, dr["P_CODE"].ToString()) != 0)
                        {
                            continue;
                        }

                        {

                            pms.M_ID = AppClass.clsStaticMember.M_ID;

                            // A missing name becomes "BLANK" here, while the current-year pass
                            // uses "No Product Name".
                            pms.P_NAME = dr["P_NAME"] == DBNull.Value ? "BLANK" : (string)(dr["P_NAME"]);
                            pms.P_PACKING = dr["P_PACKING"] == DBNull.Value ? "" : (String)dr["P_PACKING"];
                            pms.F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                            pms.F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                            pms.F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);
                            pms.F_CASE = dr["F_CASE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CASE"]);
                            pms.F_PERBOX = dr["F_PERBOX"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PERBOX"]);
                            pms.F_PERUNIT = dr["P_PACKING"] == DBNull.Value ? 1 : (decimal)clsProductPacking.getUnitFromPacking((string)dr["P_PACKING"]);
                            pms.F_MINSTOCK = dr["F_MINSTOCK"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_MINSTOCK"]);
                            pms.F_MFD = dr["F_MFD"] == DBNull.Value ? "" : (String)dr["F_MFD"];
                            pms.F_ORMFD = dr["F_ORMFD"] == DBNull.Value ? "" : (String)dr["F_ORMFD"];
                            pms.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_STRATE"].ToString());
                            pms.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_TRADE"].ToString());
                            pms.F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : ConvertToDecimal(dr["F_MRP"].ToString());
                            if (dr["F_WHATLOT"] != DBNull.Value)
                            {
                                pms.UNIT_CODE = AppClass.clsStaticMember.getUnitId(dr["F_WHATLOT"].ToString());
                            }
                            else
                            {
                                pms.UNIT_CODE = AppClass.clsStaticMember.getUnitId("PCS");
                            }

                            int pmsMasterId = pms.SavePMSReturnId();

                            if (pmsMasterId > 0)
                            {
                                pmsOld.PMS_CODE = (string)dr["P_CODE"];
                                pmsOld.PMS_ID = pmsMasterId;
                                pmsOld.SavePMS_OLD();
                            }

                        }

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns 0 for any text that Convert.ToDecimal rejects, such as an empty string or
        /// "12.5x".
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
        /// Sets P_DIVISION for every product with a PMS_OLD link to two characters of its old code,
        /// starting at the second, because SUBSTRING counts from 1. For example, code "A12345"
        /// gives division "12".
        /// </summary>
        private void updateDivision()
        {
            DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET PMS.P_DIVISION=SUBSTRING(PMS_OLD.PMS_CODE,2,2) FROM PMS INNER JOIN PMS_OLD ON PMS.ID=PMS_OLD.PMS_ID");
        }
    }
}
