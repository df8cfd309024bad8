/*
 * Builds the fixed list of sale print columns as a two-column string table: ID holds each column
 * key and TXT its display caption. Each call makes a fresh table with 36 rows in a set order, so
 * callers can bind it or change it without affecting later calls.
 */
using System.Data;
using GstBilling.DbClass;
namespace GstBilling.CustomBindControl
{
  internal  class clsSalePrintColumnsList
    {

      /// <summary>
      /// Returns a new DataTable on every call and reads no state. Row order is the order of the
      /// Rows.Add calls below, so the first row is SL and the last is F_CASE.
      /// </summary>
      public DataTable getColumnList()
      {
          // ID is added first and TXT second, so the positional writes dr[0] and dr[1] below set
          // the key and the caption. Reordering these two Add calls would swap every key with its
          // caption.
          DataTable dt = new DataTable();
          dt.Columns.Add("ID", typeof(string));
          dt.Columns.Add("TXT", typeof(string));

          // The one dr variable is reused for every entry. Each NewRow only takes the table's
          // schema, and the row appears in the table only once Rows.Add is called, so every NewRow
          // here needs its matching Add.
          DataRow dr = dt.NewRow();
          dr[0] = "SL";
          dr[1] = "Sl.No.";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "P_NAME";
          dr[1] = "Product Name";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "S_QNT";
          dr[1] = "Qantity";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_MRP";
          // Captions are stored exactly as written, spacing and punctuation included, and may be
          // shown as they are.
          dr[1] ="M.R.P.";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CGSTRATE";
          dr[1] = "CGST RATE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CGST";
          dr[1] = "CGST ";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_SGSTRATE";
          dr[1] = "SGST RATE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_SGST";
          dr[1] = "SGST ";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_IGSTRATE";
          dr[1] = "IGST RATE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_IGST";
          dr[1] = "IGST";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "P_PACKING";
          dr[1] = "Packing";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "BAT_NO";
          dr[1] = "Batch No.";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_ORMFD";
          dr[1] = "Company";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_RATE";
          dr[1] = "Sale Rate";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "AMOUNT";
          dr[1] = "Amount";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_HSN";
          dr[1] = "HSN SAC";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_EXPDT";
          dr[1] = "Expiry";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_QNT";
          dr[1] = "Special Discount";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_DISC";
          dr[1] = "Discount %";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_DISC2";
          dr[1] = "Discount-2 %";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CGSTAMT";
          // From this row onward most entries use the key itself as the caption, so TXT equals ID
          // for those rows.
          dr[1] = "F_CGSTAMT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_SGSTAMT";
          dr[1] = "F_SGSTAMT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_IGSTAMT";
          dr[1] = "F_IGSTAMT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_PTR";
          dr[1] = "F_PTR";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "CASE_QNT";
          dr[1] = "CASE_QNT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "UNIT_QNT";
          dr[1] = "UNIT_QNT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "NETRATE";
          dr[1] = "NETRATE";
          dt.Rows.Add(dr);
          
          dr = dt.NewRow();
          dr[0] = "F_UNQCODE";
          dr[1] = "F_UNQCODE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CTRADE";
          dr[1] = "F_CTRADE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CESSRATE";
          dr[1] = "F_CESSRATE";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CESSAMT";
          dr[1] = "F_CESSAMT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CESSPERCAMT";
          // The two cess rows below have readable captions, unlike F_CESSRATE, F_CESSAMT and
          // F_TOTCESS around them, whose captions repeat their keys.
          dr[1] = "CESS % AMT";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CESSAMTAMT";
          dr[1] = "ADDITIONAL CESS AMT";
          dt.Rows.Add(dr);
          
          dr = dt.NewRow();
          dr[0] = "F_TOTCESS";
          dr[1] = "F_TOTCESS";
          dt.Rows.Add(dr);


          dr = dt.NewRow();
          // These last two rows have captions that differ from their keys: F_BOX shows as BOX_PCK
          // and F_CASE as CASE_PCK.
          dr[0] = "F_BOX";
          dr[1] = "BOX_PCK";
          dt.Rows.Add(dr);

          dr = dt.NewRow();
          dr[0] = "F_CASE";
          dr[1] = "CASE_PCK";
          dt.Rows.Add(dr);
          
          return dt;

      }
    }
}
