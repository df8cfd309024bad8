/*
 * Builds small in-memory DataTables that each describe a printed layout, one builder per kind of
 * document, with one row per field listing its COL name, heading TXT and the LENTH, POINT and
 * POSITION settings. Every builder first declares the same seven columns in the same order and
 * types, then appends rows with NewRow and Rows.Add, so row order in the result is the order the
 * code writes them. The builders keep no shared state. Each call creates and returns a new table,
 * and only the outward-services builder takes an argument, which chooses its tax-rate rows. ID and
 * SPS_ID are declared everywhere but never assigned, so they hold DBNull in every returned row.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    /// <summary>
    /// Contains only static builders and no fields, so no instance is needed, no call depends on an
    /// earlier one, and the builders may run in any order and as often as wanted.
    /// </summary>
    class clsSpsColSetting
    {
        /// <summary>
        /// Returns twelve rows: serial, name, quantity, packing, deal quantity, trade rate,
        /// discount, two tax-rate rows, amount, MRP and net rate. Both the combined CGST+SGST rate
        /// row and the IGST rate row are always present with the same TXT "ADD%", so only COL tells
        /// them apart. The LENTH values add up to 100 (3+28+5+6+7+9+5+5+5+9+9+9), so widening one
        /// field raises that total unless another is narrowed.
        /// </summary>
        internal static DataTable getSpscolSettingTable_SaleEsitmate()
        {
            // Each call creates a new table, so a caller that edits rows, headings or widths
            // changes only its own copy and never the layout returned to the next caller.
            DataTable ct = new DataTable();
            // No row below assigns ID or SPS_ID, so both read as DBNull.Value; casting either
            // straight to int throws InvalidCastException unless the caller checks for DBNull
            // first.
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            // POSITION is typed char, and every row in this file stores either 'L' or 'R' in it; a
            // string value such as "R" would have to be converted to a char before it could be
            // stored.
            ct.Columns.Add("POSITION", typeof(char));
            // One row variable is reused for every field: NewRow only creates a detached row with
            // this table's schema, and the row becomes part of the table only when Rows.Add runs
            // on it.
            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "PARTICULARS";
            row["LENTH"] = 28;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "PACK";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // Although written on one line, this builds a complete row like the other blocks, with
            // all five values set before it is added. F_QNT is headed "DEAL" here.
            row["COL"] = "F_QNT"; row["TXT"] = "DEAL"; row["LENTH"] = 7; row["POINT"] = 0; row["POSITION"] = 'L'; ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_RATE";
            row["TXT"] = "TRADE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_DISC";
            row["TXT"] = "DISC%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // COL stores "F_CGSTRATE+F_SGSTRATE" as one literal string. Nothing here splits or
            // evaluates the "+", and the text is not a column of this table, so anything that
            // reads COL gets both names joined together.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "ADD%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The IGST rate row follows the combined rate row with the same heading and width.
            // Unlike the outward-services builder, there is no condition here, so both rate styles
            // are always in the table.
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "ADD%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // AMOUNT is built on one line, in the same way as the deal row above. This COL value
            // is plain "AMOUNT", not an F_-prefixed name.
            row["COL"] = "AMOUNT"; row["TXT"] = "AMOUNT"; row["LENTH"] = 9; row["POINT"] = 2; row["POSITION"] = 'R'; ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_MRP";
            row["TXT"] = "MRP";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // NETRATE is the twelfth and last row. Appending a new field after it leaves every
            // existing row index unchanged, while inserting one earlier shifts all the rows that
            // follow.
            row["COL"] = "NETRATE";
            row["TXT"] = "NET RATE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// Builds twelve rows that match the sale-estimate builder field for field, in the same
        /// order and with the same TXT, LENTH, POINT and POSITION values, including the two "ADD%"
        /// rate rows. The two methods share no code, so a change to one layout must be copied to
        /// the other to keep them equal.
        /// </summary>
        internal static DataTable getSpscolSettingTable_SalePackingSlip()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));
            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "PARTICULARS";
            row["LENTH"] = 28;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "PACK";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // This deal row is written on one line like its counterpart in the estimate layout.
            // All five values are set before Rows.Add, so the row is complete when added.
            row["COL"] = "F_QNT"; row["TXT"] = "DEAL"; row["LENTH"] = 7; row["POINT"] = 0; row["POSITION"] = 'L'; ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_RATE";
            row["TXT"] = "TRADE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_DISC";
            row["TXT"] = "DISC%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The combined CGST+SGST string and the IGST row below are both added, so this layout
            // also carries both rate styles at once.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "ADD%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "ADD%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // AMOUNT uses LENTH 9 and POINT 2, the same as in the estimate layout; keep them in
            // step if either one changes.
            row["COL"] = "AMOUNT"; row["TXT"] = "AMOUNT"; row["LENTH"] = 9; row["POINT"] = 2; row["POSITION"] = 'R'; ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_MRP";
            row["TXT"] = "MRP";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "NETRATE";
            row["TXT"] = "NET RATE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            return ct;
        }


        /// <summary>
        /// Builds fourteen rows. Batch and expiry come after packing, MRP comes before quantity,
        /// and the table ends with amount and F_STAT rows. Quantity has LENTH 8 here, compared with
        /// 5 in the sale layouts. LENTH totals 126 (3+28+6+12+5+9+8+7+9+6+6+9+9+9).
        /// </summary>
        internal static DataTable getSpscolSettingTable_UnsalebleGoodRecip()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "PARTICULARS";
            row["LENTH"] = 28;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "PACK";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The batch row has LENTH 12, the widest field in this layout after the name at 28.
            row["COL"] = "BAT_NO";
            row["TXT"] = "BATCH";
            row["LENTH"] = 12;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_EXP";
            row["TXT"] = "EXP";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_MRP";
            row["TXT"] = "M.R.P.";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // S_QNT comes after MRP in this layout, so its position is the seventh row, index 6,
            // not the third as in the sale layouts.
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The deal row is set on one line with TXT "DEAL", POINT 0 and POSITION 'L', as in the
            // sale layouts.
            row["COL"] = "F_QNT"; row["TXT"] = "DEAL"; row["LENTH"] = 7; row["POINT"] = 0; row["POSITION"] = 'L'; ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_REATE";
            row["TXT"] = "RATE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_DISC";
            row["TXT"] = "DISC%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Both GST% rows are added. The combined CGST+SGST row has LENTH 6 and the IGST row
            // below has LENTH 9, so the two rate rows differ in width even though they share a
            // heading.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // F_GSTAMT carries the "AMOUNT" heading here. The sale layouts use a COL of plain
            // AMOUNT under the same heading, so the heading text alone does not show which field
            // is behind it.
            row["COL"] = "F_GSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // F_STAT is the fourteenth and last row; nothing is appended after it before the table
            // is returned.
            row["COL"] = "F_STAT";
            row["TXT"] = "REMARK";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// Builds eleven rows with no batch, expiry or MRP fields. The name has LENTH 38, the
        /// largest name width in this file, and packing has LENTH 10. F_QNT is headed "FREE" here
        /// but "DEAL" in the sale layouts. LENTH totals 111 (3+38+10+6+8+7+9+6+6+9+9).
        /// </summary>
        internal static DataTable getSpscolSettingTable_CreditNote()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));
            DataRow row = ct.NewRow();

            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "PARTICULARS";
            row["LENTH"] = 38;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "PACK";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // F_RPTNO, headed "GR.NO.", sits between packing and quantity and appears in no other
            // builder here.
            row["COL"] = "F_RPTNO";
            row["TXT"] = "GR.NO.";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Unlike the other one-line rows, Rows.Add for this row is on the following line, so
            // the row joins the table only after that call runs.
            row["COL"] = "F_QNT"; row["TXT"] = "FREE"; row["LENTH"] = 7; row["POINT"] = 0; row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_REATE";
            row["TXT"] = "RATE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_DISC";
            row["TXT"] = "DISC%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Both the combined rate row (LENTH 6) and the IGST rate row (LENTH 9) are added, the
            // same widths as in the unsaleable-goods layout.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // This layout ends with a single F_GSTAMT amount row rather than separate CGST and
            // IGST amounts.
            row["COL"] = "F_GSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            return ct;
        }

        /// <summary>
        /// Builds seventeen rows, the most of any builder here. The serial is followed by F_HSN,
        /// and the table carries invoice number and date, separate F_CGSTAMT and F_IGSTAMT amount
        /// rows, then batch, MRP and expiry at the end. LENTH totals 144
        /// (3+8+20+5+14+10+6+5+5+8+5+9+9+9+14+9+5).
        /// </summary>
        internal static DataTable getSpscolSettingTable_DirectDebitNote()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // F_HSN follows the serial directly here, so the name is the third row, index 2, not
            // the second as in the sale and credit-note layouts.
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "Product Name";
            row["LENTH"] = 20;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "Pack.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Invoice number (LENTH 14) and invoice date (LENTH 10) take 24 of the 144 total width
            // units.
            row["COL"] = "F_INVOICE";
            row["TXT"] = "Invoice No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_INVDT";
            row["TXT"] = "Inv.Date";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_CSTRATE";
            row["TXT"] = "Qty.";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // F_PDEAL has LENTH 5 and POINT 0 here. It is one of the two rows the Welsa variant
            // below leaves out.
            row["COL"] = "F_PDEAL";
            row["TXT"] = "Spec. Disc.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // F_DIS_BEF is the only discount row in this layout. The purchase layout has two,
            // F_DISC_BEF and F_DISC_AFT, with a different spelling.
            row["COL"] = "F_DIS_BEF";
            row["TXT"] = "Dis%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_STRATE";
            row["TXT"] = "Rate";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Two rows headed "AMOUNT" follow, one for F_CGSTAMT and one for F_IGSTAMT, so this
            // layout keeps the two tax amounts in separate fields.
            row["COL"] = "F_CGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // Batch, MRP and expiry come after the amounts, so in this layout they are the last
            // three rows, indexes 14 to 16.
            row["COL"] = "BAT_NO";
            row["TXT"] = "Batch No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_MRP";
            row["TXT"] = "M.R.P.";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_EXPDT";
            row["TXT"] = "Exp.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// Builds fifteen rows: the direct-debit-note layout without F_PDEAL and F_MRP. The name is
        /// widened from 20 to 37, quantity from 6 to 7, and the IGST rate is narrowed from 9 to 5.
        /// These changes net to zero (+17+1-4-5-9), so LENTH still totals 144, as in the direct
        /// debit note.
        /// </summary>
        internal static DataTable getSpscolSettingTable_DirectDebitNote_WelsaTiaSergical()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "Product Name";
            // Name LENTH 37 here against 20 in the direct debit note. This absorbs most of the
            // width freed by dropping the deal and MRP rows.
            row["LENTH"] = 37;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "Pack.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_INVOICE";
            row["TXT"] = "Invoice No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_INVDT";
            row["TXT"] = "Inv.Date";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // F_CSTRATE has LENTH 7 here, one more than in the direct debit note.
            row["COL"] = "F_CSTRATE";
            row["TXT"] = "Qty.";
            row["LENTH"] = 7;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_DIS_BEF";
            row["TXT"] = "Dis%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_STRATE";
            row["TXT"] = "Rate";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // The IGST rate row has LENTH 5 here, matching the combined rate row, where the direct
            // debit note uses 9.
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_CGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // With MRP removed, batch is followed directly by expiry, making these the last two
            // rows, indexes 13 and 14.
            row["COL"] = "BAT_NO";
            row["TXT"] = "Batch No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_EXPDT";
            row["TXT"] = "Exp.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// Builds twelve rows headed PARTY NAME, GSTIN, CN NO., CN DATE, BILL NO., BILL DATE,
        /// TAXABLE VALUE, GST RATE, CGST, SGST and IGST after the serial, with no product fields.
        /// Every COL here is lower-case, unlike every other builder, so a case-sensitive comparison
        /// against names such as "SL" elsewhere will not match "sl". LENTH totals 103
        /// (3+22+16+3+10+6+10+8+4+7+7+7).
        /// </summary>
        internal static DataTable getSpscolSettingTable_CreditNoteDetail2()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));
            DataRow row = ct.NewRow();

            // "sl" is lower-case, unlike the "SL" that starts every other layout in this file.
            row["COL"] = "sl";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "pname";
            row["TXT"] = "PARTY NAME";
            row["LENTH"] = 22;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);


            row = ct.NewRow();
            // GSTIN gets LENTH 16, the second-widest field here after the party name at 22.
            row["COL"] = "gstin";
            row["TXT"] = "GSTIN";
            row["LENTH"] = 16;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "cn";
            row["TXT"] = "CN NO.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "cndt";
            row["TXT"] = "CN DATE";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "billno";
            row["TXT"] = "BILL NO.";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "billdt";
            row["TXT"] = "BILL DATE";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "taxval";
            row["TXT"] = "TAXABLE VALUE";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // gstrate is the only row in this file with POINT 1. Every other row uses 0 or 2, and
            // its LENTH of 4 is the smallest given to a POINT-bearing field.
            row["COL"] = "gstrate";
            row["TXT"] = "GST RATE";
            row["LENTH"] = 4;
            row["POINT"] = 1;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The three tax rows (cgst, sgst, igst) share LENTH 7, POINT 2 and POSITION 'R', so
            // together they account for 21 of the 103 total.
            row["COL"] = "cgst";
            row["TXT"] = "CGST";
            row["LENTH"] = 7;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "sgst";
            row["TXT"] = "SGST";
            row["LENTH"] = 7;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "igst";
            row["TXT"] = "IGST";
            row["LENTH"] = 7;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            return ct;
        }

        /// <summary>
        /// Builds fifteen rows. It uses F_PINVNO, F_PINVDT, F_DBQNT and F_PDISC where the
        /// debit-note layouts use F_INVOICE, F_INVDT, F_CSTRATE and F_DIS_BEF, and it ends with a
        /// single F_GSTAMT amount plus batch and expiry. LENTH totals 131
        /// (3+4+25+5+14+10+6+7+6+8+6+9+9+14+5).
        /// </summary>
        internal static DataTable getSpscolSettingTable_GoodsReturnToSupplier()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // F_HSN has LENTH 4 here, against 8 in every other layout that includes it.
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 4;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "Product Name";
            row["LENTH"] = 25;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "Pack.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_PINVNO";
            row["TXT"] = "Invoice No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_PINVDT";
            row["TXT"] = "Inv.Date";
            row["LENTH"] = 10;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_DBQNT";
            row["TXT"] = "Qty.";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // F_PDEAL is headed "Special Disc." with LENTH 7 here. The debit-note and purchase
            // layouts give it 5 and 6 under "Spec. Disc.".
            row["COL"] = "F_PDEAL";
            row["TXT"] = "Special Disc.";
            row["LENTH"] = 7;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_PDISC";
            row["TXT"] = "Disc. %";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_STRATE";
            row["TXT"] = "Rate";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Both rate rows are present, the combined one with LENTH 6 and the IGST one with
            // LENTH 9, as in the unsaleable-goods and credit-note layouts.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_GSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "BAT_NO";
            row["TXT"] = "Batch No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Expiry uses COL F_EXP here, as in the unsaleable-goods layout. The debit-note and
            // purchase layouts use F_EXPDT.
            row["COL"] = "F_EXP";
            row["TXT"] = "Exp.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// This is the only builder whose rows depend on input: IsIgst chooses the tax-rate rows.
        /// Six rows come first, serial, HSN, name, packing, quantity and rate, with LENTH summing
        /// to 56. With false, CGST% and SGST% follow, giving nine rows and a total of 75. With
        /// true, only IGST% follows, giving eight rows and a total of 70. AMOUNT always ends the
        /// table.
        /// </summary>
        internal static DataTable getSpscolSettingTable_OutwardServices(bool IsIgst)
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "PARTICULARS";
            row["LENTH"] = 25;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "PACK";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_RATE";
            row["TXT"] = "RATE";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            // When IsIgst is false, two separate rows are added using the plain F_CGSTRATE and
            // F_SGSTRATE names, not the combined "F_CGSTRATE+F_SGSTRATE" string used by the other
            // builders.
            if (!IsIgst)
            {
                row = ct.NewRow();
                row["COL"] = "F_CGSTRATE";
                row["TXT"] = "CGST%";
                row["LENTH"] = 5;
                row["POINT"] = 2;
                row["POSITION"] = 'R';
                ct.Rows.Add(row);

                row = ct.NewRow();
                row["COL"] = "F_SGSTRATE";
                row["TXT"] = "SGST%";
                row["LENTH"] = 5;
                row["POINT"] = 2;
                row["POSITION"] = 'R';
                ct.Rows.Add(row);
            }
            else if (IsIgst)
            {
                // This is reached only when IsIgst is true, because the false case took the branch
                // above. Exactly one branch runs, so the table never holds both rate styles.
                row = ct.NewRow();
                row["COL"] = "F_IGSTRATE";
                row["TXT"] = "IGST%";
                row["LENTH"] = 5;
                row["POINT"] = 2;
                row["POSITION"] = 'R';
                ct.Rows.Add(row);
            }

            // AMOUNT is appended after whichever rate rows were added. Its zero-based index is
            // therefore 8 when IsIgst is false and 7 when it is true, and code that picks rows by
            // position must allow for both.
            row = ct.NewRow();
            row["COL"] = "AMOUNT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            return ct;
        }

        /// <summary>
        /// Builds seven rows with no name, packing or batch fields: serial, HSN, quantity, rate,
        /// taxable value, tax amount and amount. LENTH totals 63 (3+8+8+8+12+12+12).
        /// </summary>
        internal static DataTable getSpscolSettingTable_EwayBill()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));


            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Quantity follows HSN directly, with LENTH 8, because this layout has no name or
            // packing rows between them.
            row["COL"] = "S_QNT";
            row["TXT"] = "QTY";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // The COL "RATE" is headed "GST %" here. It is a different name from the F_RATE and
            // F_STRATE used in other layouts.
            row["COL"] = "RATE";
            row["TXT"] = "GST %";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // TAXVAL, GSTAMT and AMOUNT each get LENTH 12, the widest values in this layout, and
            // together they take 36 of its 63 total.
            row["COL"] = "TAXVAL";
            row["TXT"] = "Taxable Value";
            row["LENTH"] = 12;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "GSTAMT";
            row["TXT"] = "Tax Amount";
            row["LENTH"] = 12;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "AMOUNT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 12;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);


            return ct;

        }

        /// <summary>
        /// Builds sixteen rows. Quantity comes from P_QNT rather than S_QNT, there are two discount
        /// rows (F_DISC_BEF and F_DISC_AFT), separate CGST and IGST amount rows, and batch, MRP and
        /// expiry at the end. LENTH totals 134 (3+8+25+5+7+6+6+6+8+5+9+9+9+14+9+5).
        /// </summary>
        internal static DataTable getSpscolSettingTable_Purchase()
        {
            DataTable ct = new DataTable();
            ct.Columns.Add("ID", typeof(int));
            ct.Columns.Add("SPS_ID", typeof(int));
            ct.Columns.Add("COL", typeof(string));
            ct.Columns.Add("TXT", typeof(string));
            ct.Columns.Add("LENTH", typeof(int));
            ct.Columns.Add("POINT", typeof(int));
            ct.Columns.Add("POSITION", typeof(char));

            DataRow row = ct.NewRow();
            row["COL"] = "SL";
            row["TXT"] = "SL.";
            row["LENTH"] = 3;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_HSN";
            row["TXT"] = "HSN SAC";
            row["LENTH"] = 8;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_NAME";
            row["TXT"] = "Product Name";
            row["LENTH"] = 25;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "P_PACKING";
            row["TXT"] = "Pack.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // P_QNT is used for quantity here, whereas the sale, credit-note and e-way bill
            // layouts use S_QNT.
            row["COL"] = "P_QNT";
            row["TXT"] = "Qty.";
            row["LENTH"] = 7;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            row["COL"] = "F_PDEAL";
            row["TXT"] = "Spec. Disc.";
            row["LENTH"] = 6;
            row["POINT"] = 0;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // Two discount rows, "Dis1%" and "Dis2%", each with LENTH 6 and POINT 2, are added
            // back to back. Their order determines which one comes first in the returned table.
            row["COL"] = "F_DISC_BEF";
            row["TXT"] = "Dis1%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_DISC_AFT";
            row["TXT"] = "Dis2%";
            row["LENTH"] = 6;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_STRATE";
            row["TXT"] = "Rate";
            row["LENTH"] = 8;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // The combined rate row (LENTH 5) and the IGST rate row (LENTH 9) are both added, the
            // same widths as in the direct-debit-note layout.
            row["COL"] = "F_CGSTRATE+F_SGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 5;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTRATE";
            row["TXT"] = "GST%";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            // As in the direct debit note, the CGST and IGST amounts are separate rows that share
            // the "AMOUNT" heading.
            row["COL"] = "F_CGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_IGSTAMT";
            row["TXT"] = "AMOUNT";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);
            row = ct.NewRow();
            // Batch, MRP and expiry end the table as rows with indexes 13 to 15, matching their
            // order in the direct debit note.
            row["COL"] = "BAT_NO";
            row["TXT"] = "Batch No.";
            row["LENTH"] = 14;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_MRP";
            row["TXT"] = "M.R.P.";
            row["LENTH"] = 9;
            row["POINT"] = 2;
            row["POSITION"] = 'R';
            ct.Rows.Add(row);

            row = ct.NewRow();
            row["COL"] = "F_EXPDT";
            row["TXT"] = "Exp.";
            row["LENTH"] = 5;
            row["POINT"] = 0;
            row["POSITION"] = 'L';
            ct.Rows.Add(row);
            return ct;
        }


    }
}
