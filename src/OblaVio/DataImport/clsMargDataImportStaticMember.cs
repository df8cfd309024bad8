/*
 * Holds shared state for importing DBF data: flag letters for purchase and sale kinds, the file
 * path and year, a status text and the batch table dtBatch. The two lookups search dtBatch for the
 * row matching a source DBF row. Both return null when nothing matches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;

namespace OblaVio.DataImport
{
   internal class clsMargDataImportStaticMember
    {
       internal static string FLG_PURCHASE = "P";
       internal static string FLG_PURCHASE_ESTIMATE = "D";
       internal static string FLG_SALE = "G";
       internal static string FLG_SALE_ESTIMATE = "L";
       internal static string dbfPath;
       internal static string dBaseYear;
       internal static string StatusStrOfImport;
       internal static DataTable dtBatch;
        
       /// <summary>
       /// Matches on exact DATE and on trimmed SUPCODE and SUPINVO against the source's CODEP and
       /// VCN. dtBatch must be loaded first; when nothing matches, CopyToDataTable throws on the
       /// empty sequence and the empty catch yields null.
       /// </summary>
       internal static DataRow getBatchRowPurchase(DataRow drDbf)
       {

           DataRow drBatch = null;
           try
           {

               DataTable dtTemp = dtBatch;

               drBatch = (from r in dtTemp.AsEnumerable()
                          where r.Field<DateTime>("DATE") == (DateTime)drDbf["DATE"] && r.Field<string>("SUPCODE").ToString().Trim() == drDbf["CODEP"].ToString().Trim() && r.Field<string>("SUPINVO").ToString().Trim() == drDbf["VCN"].ToString().Trim()
                          select r).CopyToDataTable().Rows[0];
               return drBatch;
           }
           catch
           {
           }
           return drBatch;
       }
       /// <summary>
       /// Compares CODE as integers, so a source code 0042 matches 42. Also needs an equal trimmed
       /// batch number and exact MRP; a failed conversion or no match returns null.
       /// </summary>
       internal static DataRow getBatchRowPurchaseTrade(DataRow drDbf)
       {

           DataRow drBatch = null;
           try
           {

               DataTable dtTemp = dtBatch;

               drBatch = (from r in dtTemp.AsEnumerable()
                          where Convert.ToInt32(r.Field<int>("CODE").ToString().Trim()) == Convert.ToInt32(drDbf["CODE"].ToString().Trim()) && r.Field<string>("BATCHNO").ToString().Trim() == drDbf["BATCH"].ToString().Trim() && r.Field<decimal>("MRP") == Convert.ToDecimal(drDbf["MRP"])
                          select r).CopyToDataTable().Rows[0];
               return drBatch;
           }
           catch
           {
           }
           return drBatch;
       }
        
    }
}
