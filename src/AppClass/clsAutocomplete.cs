/*
 * Fills Windows Forms text boxes with type-ahead suggestions drawn from stored records. Every
 * method follows the same path. It asks a data-access object (or, for HSN codes, a cached static
 * table) for a DataTable and projects one named string column into an array. It then wraps that
 * array in a fresh AutoCompleteStringCollection and installs it as the box's custom source in
 * suggest-and-append mode. Nothing is kept between calls: each call queries again and replaces the
 * box's list, so calling a method again after the data changes refreshes the suggestions. When the
 * table has no rows the box is left untouched and keeps whatever source it had.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using System.Data;

namespace GstBilling.AppClass
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of text boxes, and each method changes
    /// only the box passed in.
    /// </summary>
    class clsAutoComplete
    {
        /// <summary>
        /// Suggests the F_MFD column of the PMS company query. The column must exist and hold
        /// strings, since DataRow.Field&lt;string&gt; throws otherwise; a DBNull cell becomes a
        /// null entry.
        /// </summary>
        internal void ProductCompany(TextBox txtBox)
        {
            // A new data-access object is created on every call, so no query result is cached
            // between calls.
            GstBilling.DbClass.PMS objPms = new GstBilling.DbClass.PMS();
            DataTable dtState = objPms.SelectAll_Only_Company_Name();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            // An empty result skips the whole setup, so a box that already had suggestions keeps
            // its old list rather than being cleared.
            if (dtState.Rows.Count > 0)
            {
                // Values are taken in row order with no trimming or de-duplication; any
                // distinctness has to come from the query itself.
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("F_MFD")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                // CustomSource makes the box read AutoCompleteCustomSource instead of a system
                // list such as file names or URLs; SuggestAppend both opens the drop-down and
                // completes the typed text inline.
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // The new collection replaces the previous one outright rather than adding to it,
                // so repeated calls do not pile up entries.
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps as ProductCompany, fed by the P_DIVISION column of the PMS division query.
        /// </summary>
        internal void ProductDivision(TextBox txtBox)
        {
            GstBilling.DbClass.PMS objPms = new GstBilling.DbClass.PMS();
            DataTable dtState = objPms.SelectAll_Only_Division();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("P_DIVISION")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the F_PDTYPE column of the PMS product-type query.
        /// </summary>
        internal void ProductType(TextBox txtBox)
        {
            GstBilling.DbClass.PMS objPms = new GstBilling.DbClass.PMS();
            DataTable dtState = objPms.SelectAll_Only_PdType();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("F_PDTYPE")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the P_NAME column of the PMS product-name query.
        /// </summary>
        internal void ProductName(TextBox txtBox)
        {
            GstBilling.DbClass.PMS objPms = new GstBilling.DbClass.PMS();
            DataTable dtState = objPms.SelectAll_Only_Product_Name();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("P_NAME")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Draws on the full AMS record set from SelectAllAMS but keeps only its A_NAME column;
        /// every other fetched column is discarded.
        /// </summary>
        internal void PartyName(TextBox txtBox)
        {
            GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
            DataTable dtState = objAms.SelectAllAMS();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("A_NAME")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the A_AREA column of AMS getAllDistinctArea.
        /// </summary>
        internal void PartyArea(TextBox txtBox)
        {
            GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
            DataTable dtState = objAms.getAllDistinctArea();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("A_AREA")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the A_DIST column of AMS getAllDistinctDistrict.
        /// </summary>
        internal void PartyDistrict(TextBox txtBox)
        {
            GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
            DataTable dtState = objAms.getAllDistinctDistrict();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("A_DIST")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the A_CITY column of AMS getAllDistinctCity.
        /// </summary>
        internal void PartyCity(TextBox txtBox)
        {
            GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
            DataTable dtState = objAms.getAllDistinctCity();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("A_CITY")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the A_ADR column of AMS getAllDistinctAdr.
        /// </summary>
        internal void PartyAdr(TextBox txtBox)
        {
            GstBilling.DbClass.AMS objAms = new GstBilling.DbClass.AMS();
            DataTable dtState = objAms.getAllDistinctAdr();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("A_ADR")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Copies the static clsStaticMember.M_ID onto the SBT object before querying, so the list
        /// depends on that value being set before the call. Suggests F_COMPANY.
        /// </summary>
        internal void SBT_Company(TextBox txtBox)
        {
            GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT() { M_ID = clsStaticMember.M_ID };
            DataTable mDt = objSbt.getAllDistinctCompany();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("F_COMPANY")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same M_ID filter, suggesting BILL_NO. Bill numbers are read through Field&lt;string&gt;,
        /// so that column must be string-typed, not numeric.
        /// </summary>
        internal void SBT_BILLNO(TextBox txtBox)
        {
            GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT() { M_ID = clsStaticMember.M_ID };
            DataTable mDt = objSbt.getAllDistinctBillNo();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("BILL_NO")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same M_ID filter, suggesting F_DIAGNOSIS from getAllDiagnosis.
        /// </summary>
        internal void SBT_DIAGNOSIS(TextBox txtBox)
        {
            GstBilling.DbClass.SBT objSbt = new GstBilling.DbClass.SBT() { M_ID = clsStaticMember.M_ID };
            DataTable mDt = objSbt.getAllDiagnosis();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("F_DIAGNOSIS")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Reads a column also named F_MFD, but from the PPT query rather than the PMS one used by
        /// ProductCompany.
        /// </summary>
        internal void PPT_Company(TextBox txtBox)
        {
            GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
            DataTable mDt = objPpt.getAllDistinctCompany();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("F_MFD")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Limits batches to one product by setting PMS_ID on the PPT object before
        /// getBatchListByProduct, then suggests BAT_NO. If that product has no batches, the box
        /// keeps its previous list, which may belong to another product.
        /// </summary>
        internal void setBatchList(TextBox txtBox, int PMS_ID)
        {
            GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT() { PMS_ID = PMS_ID };
            DataTable mDt = objPpt.getBatchListByProduct();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("BAT_NO")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Without a product id, PPT is queried through getBatchList; the rest matches the other
        /// overload.
        /// </summary>
        internal void setBatchList(TextBox txtBox)
        {
            GstBilling.DbClass.PPT objPpt = new GstBilling.DbClass.PPT();
            DataTable mDt = objPpt.getBatchList();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("BAT_NO")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Runs no query and reads the table already held in clsStaticMember.dtHsnLst, so that
        /// table must be loaded before the call; if it is null, reading Rows throws
        /// NullReferenceException. Suggests the CODE column.
        /// </summary>
        internal void HSNLIST_CODE(TextBox txtBox)
        {
            System.Data.DataTable mDt = clsStaticMember.dtHsnLst;
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("CODE")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the F_TRANSP column of DBT getAllDistinctTransporter.
        /// </summary>
        internal void dbt_Transporter(TextBox txtBox)
        {
            GstBilling.DbClass.DBT objDbt = new GstBilling.DbClass.DBT();
            DataTable mDt = objDbt.getAllDistinctTransporter();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (mDt.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in mDt.AsEnumerable() select dr.Field<string>("F_TRANSP")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Queries PURIMPITEM getAllSettings and suggests its COMP_CODE column.
        /// </summary>
        internal void getStyleName_PurchaseImp(TextBox txtBox)
        {
            GstBilling.DbClass.PURIMPITEM objSetting = new GstBilling.DbClass.PURIMPITEM();
            DataTable dtState = objSetting.getAllSettings();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("COMP_CODE")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
        /// <summary>
        /// Same steps, fed by the F_SALT column of SALT SelectAllSaltNameOnly.
        /// </summary>
        internal void getSalt(TextBox txtBox)
        {
            GstBilling.DbClass.SALT objSalt = new GstBilling.DbClass.SALT();
            DataTable dtState = objSalt.SelectAllSaltNameOnly();
            AutoCompleteStringCollection countryCode = new AutoCompleteStringCollection();
            if (dtState.Rows.Count > 0)
            {
                string[] l = (from DataRow dr in dtState.AsEnumerable() select dr.Field<string>("F_SALT")).ToArray();
                AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                stringCollection.AddRange(l);
                txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtBox.AutoCompleteCustomSource = stringCollection;
            }
        }
    }
}
