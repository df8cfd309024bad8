/*
 * Builds the "b2b" JSON section as text from one flat table in which each row is one line item of
 * an invoice. b2b takes the distinct recipient GSTINs from the first column. For each GSTIN that
 * passes the check, it takes that buyer's distinct invoice numbers, uses the first row of each
 * invoice for the header fields, and writes every row of that invoice as an item. After a buyer is
 * written, its rows are deleted from the passed table, so the caller's table is changed. IsDelete
 * adds a "flag" field to every invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace GstBilling.Json
{
    class clsB2Bjson_Gstr1
    {
        /// <summary>
        /// Returns text of the form {"b2b":[{"ctin":"...","inv":[{...,"itms":[{...}]}]},...]}. The
        /// pieces ctn, inv and itm each carry the opening brace of their first object, so only
        /// later objects add their own "," and "{".
        /// </summary>
        public static string b2b(DataTable dtMain, bool IsDelete)
        {
            String clsBasePart = "{\"b2b\":[";
            String ctn = "{\"ctin\":";
            String inv = ",\"inv\":[{";
            String itm = ",\"itms\":[{";
            String num, invdt, invtotal, pos, revch;
            String typ = "";
            // Written into each invoice only when IsDelete is true.
            String Flag = "D";
            String rate, txam, smt, cmt, csamt;
            String txvals = "", num1 = "";
            String b2b = clsBasePart;
            String b2bInvItem = "", b2bNum = "";
            DataTable dtCtin = getB2bCtin(dtMain);
            for (int iCtin = 0; iCtin < dtCtin.Rows.Count; iCtin++)
            {
                // A buyer with a blank GSTIN, or one that AppClass.GSTIN.IsValid rejects, writes
                // nothing and keeps its rows in the table.
                if (Convert.ToString(dtCtin.Rows[iCtin]["GSTIN/UIN of Recipient"]).Trim() != "" && AppClass.GSTIN.IsValid(Convert.ToString(dtCtin.Rows[iCtin]["GSTIN/UIN of Recipient"])))
                {
                    b2b += ctn + "\"" + Convert.ToString(dtCtin.Rows[iCtin]["GSTIN/UIN of Recipient"]) + "\"";
                    DataTable dtb2bCtin = getB2bInvByCtin(dtMain, Convert.ToString(dtCtin.Rows[iCtin]["GSTIN/UIN of Recipient"]));
                    b2b += inv;
                    for (int iInv = 0; iInv < dtb2bCtin.Rows.Count; iInv++)
                    {
                        // Header fields come from the first row with this invoice number. If no
                        // row is found the loop ends, so later invoices of this buyer are not
                        // written, but the buyer's closing brackets still follow.
                        DataRow dtInv = getB2bInvDetailByInv(dtMain, Convert.ToString(dtb2bCtin.Rows[iInv]["Invoice Number"]));
                        if (dtInv == null)
                        {
                            break;
                        }
                        num = dtInv["Invoice Number"].ToString();
                        invdt = Convert.ToDateTime(dtInv["Invoice date"]).ToString("dd-MM-yyyy");
                        invtotal = dtInv["Invoice Value"].ToString();
                        // Remove(2) keeps the first two characters, so "09-..." gives "09"; a
                        // value shorter than two characters throws.
                        pos = dtInv["Place Of Supply"].ToString().Remove(2);
                        revch = dtInv["Reverse Charge"].ToString().Trim();
                        // Keeps only the first character of the invoice type.
                        typ = dtInv["Invoice Type"].ToString().Remove(1);
                        // The first invoice's "{" comes from inv, so only later invoices add the
                        // comma and brace here.
                        if (iInv != 0)
                        {
                            b2bInvItem += ",";
                            b2bInvItem += "{";
                        }
                        if (!IsDelete)
                        { 
                            b2bInvItem += "\"inum\":\"" + num + "\",\"idt\":\"" + invdt + "\",\"val\":" + invtotal + ",\"pos\":\"" + pos + "\",\"rchrg\":\"" + revch + "\",\"inv_typ\":\"" + typ + "\""; 
                        }
                        else 
                        { 
                            b2bInvItem += "\"inum\":\"" + num + "\",\"idt\":\"" + invdt + "\",\"val\":" + invtotal + ",\"pos\":\"" + pos + "\",\"rchrg\":\"" + revch + "\",\"inv_typ\":\"" + typ + "\",\"flag\":\"" + Flag + "\""; 
                        }
                        DataTable dtb2bItem = getB2bItemsByInv(dtMain, Convert.ToString(dtb2bCtin.Rows[iInv]["Invoice Number"]));
                        // itm opens the items array and the first item's brace; each later item
                        // adds ",{" below.
                        b2bNum += itm;
                        for (int iItmInv = 0; iItmInv < dtb2bItem.Rows.Count; iItmInv++)
                        {
                            if (iItmInv != 0)
                            {
                                 b2bNum += ",{";
                            }
                            double taxva = Convert.ToDouble(dtb2bItem.Rows[iItmInv]["Taxable Value"].ToString());
                            double taxRate = Convert.ToDouble(dtb2bItem.Rows[iItmInv]["Rate"].ToString());
                            // For example, a taxable value of 1000 at rate 18 gives 1000 × 18 ×
                            // 0.01 = 180.
                            double taxAmt = taxva * taxRate * .01;
                            if (taxRate == 0)
                            {
                                num1 = "1";
                            }
                            else
                            {
                                // The item "num" is the rate text with "01" appended, so rate 18
                                // gives "1801"; rate 0 uses "1" instead. The value is written
                                // unquoted.
                                num1 = (taxRate + "01").ToString();
                            }
                            // The tax is split in half, so 180 gives camt 90.00 and a second half
                            // of 90.00 that goes into "samt"; "csamt" is always written as "0".
                            double ras = taxAmt / 2;
                            cmt = ras.ToString("0.00");
                            smt = "0";
                            rate = taxRate.ToString() ; 
                            csamt = (taxAmt / 2).ToString("0.00");
                            txvals = taxva.ToString("0.00");
                            txam = taxAmt.ToString("0.00");
                            // When the place-of-supply code is "09", the item carries the two
                            // halves as camt and samt; any other code carries the full tax as
                            // iamt.
                            if (pos == "09")
                            { 
                                b2bNum += "\"num\":" + num1 + ",\"itm_det\":{\"txval\":" + txvals + ",\"rt\":" + rate + ",\"camt\":" + cmt + ",\"samt\":" + csamt + ",\"csamt\":" + smt + "}}"; 
                            }
                            else 
                            { 
                                b2bNum += "\"num\":" + num1 + ",\"itm_det\":{\"txval\":" + txvals + ",\"rt\":" + rate + ",\"iamt\":" + txam + ",\"csamt\":" + smt + "}}";
                            }
                        }
                        // Each item ends with "}}" to close itm_det and the item, and "]}" closes
                        // the items array and the invoice. Both buffers are then cleared so the
                        // next invoice starts empty.
                        b2b += b2bInvItem + b2bNum + "]}";
                        b2bInvItem = "";
                        b2bNum = "";
                    }
                    // "]" closes the inv array and "}," closes the buyer object; the trailing
                    // comma after the last buyer is trimmed after the loop.
                    b2b += "]";
                    b2b += "},";
                    // Deleted rows are skipped by later DataView and Select calls under their
                    // default row-state filter, so this buyer's rows no longer show up in later
                    // lookups.
                    dtMain = deleteUsedRow(dtMain, Convert.ToString(dtCtin.Rows[iCtin]["GSTIN/UIN of Recipient"]));
                }
            }
            // Strips the comma after the last buyer. If no buyer qualified, there is no comma
            // and nothing is removed.
            if (b2b.EndsWith(","))
                b2b = b2b.Remove(b2b.Length - 1);
            b2b += "]}";
            return b2b;
        }
        /// <summary>
        /// Marks as deleted every row whose first column equals cTin and returns the same table.
        /// Walking from the end keeps the indexes valid when Delete removes a newly added row from
        /// the collection outright.
        /// </summary>
        public static DataTable deleteUsedRow(DataTable dt, String cTin)
        {
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                if (dr[0].ToString() == cTin)
                {
                    dr.Delete();
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the distinct values of the first column. b2b reads them as "GSTIN/UIN of
        /// Recipient", so that column must come first.
        /// </summary>
        public static DataTable getB2bCtin(DataTable dt)
        {
            DataView view = new DataView(dt);
            return view.ToTable(true, dt.Columns[0].ToString());
        }
        /// <summary>
        /// Returns the distinct values of the third column for this buyer's rows. b2b reads them as
        /// "Invoice Number", so that column must be at index 2.
        /// </summary>
        public static DataTable getB2bInvByCtin(DataTable dt, String cTin)
        {
            DataView view = new DataView(dt);
            view.RowFilter = "[GSTIN/UIN of Recipient]='" + cTin + "'";
            return view.ToTable(true, dt.Columns[2].ToString());
        }
        public static DataRow getB2bInvDetailByInv(DataTable dt, String invNo)
        {
            // Doubling single quotes keeps an invoice number that contains ' from ending the
            // filter literal. Returns null when no row matches.
            DataRow dr = dt.Select("[Invoice Number]='" + invNo.Replace("'", "''") + "'").FirstOrDefault();
            return dr;
        }

        public static DataTable getB2bItemsByInv(DataTable dt, String invNo)
        {
            DataView view = new DataView(dt);
            view.RowFilter = "[Invoice Number]='" + invNo.Replace("'", "''") + "'";
            // Returns a copy of every column for the invoice's rows, one row per item.
            return view.ToTable();
        }

    }
}
