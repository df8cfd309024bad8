/*
 * Builds the b2b section of a GSTR-2 JSON text by string concatenation from a table of supplier
 * invoice item rows. b2b takes the distinct supplier GSTINs from the first column and skips blank
 * ones and ones that fail AppClass.GSTIN.IsValid. For each remaining supplier it filters that
 * supplier's rows and lists its distinct invoice numbers. It then writes one invoice object from
 * each invoice's first row and one item object for each row of that invoice. The helpers are
 * DataView filters and Select calls whose literal values pass through escapeFilterValue. After a
 * supplier is written, its rows are deleted from the table passed in, which is the caller's own
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GstBilling.GstReports.Gstr2
{
    class cls_Gstr2_B2b_Json
    {
        #region "b2b"
        public static string b2b(DataTable dtMain, bool IsDelete)
        {
            string jsonText = "{\"b2b\":[";
            string ctinStart = "{\"ctin\":";
            string invStart = ",\"inv\":[{";
            string itmStart = ",\"itms\":[{";
            string invno, invDate, invValue, pos, rc, invType = "";
            string deleteFlag = "D";
            string num, rt, camt, samt, csamt, txval, iamt;

            string itmCommData=string.Empty;
            string itmJson=string.Empty;


            // The first column of dtMain must be the supplier GSTIN, because getB2bCtin and
            // deleteUsedRow read it by position while the filters use the column name.
            DataTable dtB2bCtin = getB2bCtin(dtMain);               //ctin=gstin of supplier

            for (int ictin = 0; ictin < dtB2bCtin.Rows.Count; ictin++)
            {
                if ((dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString().Trim() != "") && AppClass.GSTIN.IsValid(dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString()))
                {
                    //json of ctin
                    jsonText += ctinStart + "\"" + dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString() + "\"";
                    //get each ctin
                    DataView ctinView = new DataView(dtMain);
                    ctinView.RowFilter = "[GSTIN of Supplier]='" + escapeFilterValue(dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString()) + "'";
                    DataTable dtCtinRows = ctinView.ToTable();
                    DataTable dtB2bInv = getB2bInvByCtin(dtCtinRows, dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString());
                    //each ctin start 
                    jsonText += invStart;  //ctin start

                    for (int iInv = 0; iInv < dtB2bInv.Rows.Count; iInv++)
                    {
                        //get each inv details
                        DataRow drInv = getB2bInvDetailByInv(dtCtinRows, dtB2bInv.Rows[iInv]["Invoice Number"].ToString());
                        // A missing detail row ends this supplier's invoice loop early. Each
                        // finished invoice is already closed, and the brackets after the loop
                        // still close the inv array.
                        if (drInv == null)
                        {
                            break; 
                        }

                        invno = drInv["Invoice Number"].ToString();
                        invDate = Convert.ToDateTime(drInv["Invoice date"]).ToString("dd-MM-yyyy");
                        invValue = drInv["Invoice Value"].ToString();
                        // Remove(2) keeps the first two characters and Remove(1) below keeps the
                        // first one. A shorter value throws, and nothing in this method catches
                        // it.
                        pos = drInv["Place Of Supply"].ToString().Remove(2);
                        rc = drInv["Reverse Charge"].ToString().Trim();
                        invType = drInv["Invoice Type"].ToString().Remove(1);

                        // The first invoice's opening brace comes from invStart, and later
                        // invoices get a comma and their own brace here. itmStart and the ",{"
                        // below do the same for items.
                        if(iInv!=0)
                        {
                            itmCommData+=",";
                            itmCommData+="{";
                        }

                        if (!IsDelete)
                        {
                            // val is written without quotes, so the cell text must already be a
                            // valid JSON number.
                            itmCommData = itmCommData + "\"inum\":\"" + invno + "\",\"idt\":\"" + invDate + "\",\"val\":" + invValue + ",\"pos\":\"" + pos + "\",\"rchrg\":\"" + rc + "\",\"inv_typ\":\"" + invType + "\"";
                        }
                        else
                        {
                            itmCommData = itmCommData + "\"inum\":\"" + invno + "\",\"idt\":\"" + invDate + "\",\"val\":" + invValue + ",\"pos\":\"" + pos + "\",\"rchrg\":\"" + rc + "\",\"inv_typ\":\"" + invType + "\",\"flag\":\"" + deleteFlag  + "\"";
                        }

                        //get all items of each invoice
                        DataTable dtB2bItm = getB2bItemsByInv(dtCtinRows, dtB2bInv.Rows[iInv]["Invoice Number"].ToString());
                        itmJson += itmStart;  //item start
                        for (int iItm = 0; iItm < dtB2bItm.Rows.Count; iItm++)
                        {

                            if (iItm != 0)
                            {
                                itmJson += ",{";
                            }
                            double TaxableValue=Convert.ToDouble(dtB2bItm.Rows[iItm]["Taxable Value"].ToString());
                            double taxRate=Convert.ToDouble(dtB2bItm.Rows[iItm]["Rate"].ToString());
                            // Worked example: a taxable value of 1000 at rate 18 gives taxValue
                            // 1000 × 18 × 0.01 = 180. That is written as camt 90.00 and samt 90.00
                            // in the "09" branch, or as iamt 180.00 otherwise.
                            double taxValue = (TaxableValue) * (taxRate) * 0.01;

                            // num is the rate's text with "01" appended, so 18 gives 1801 and 5
                            // gives 501; a zero rate gives 1.
                            if (taxRate == 0)
                            {
                                num = "1";
                            }
                            else
                            {
                                num = (taxRate + "01").ToString();
                            }

                            double c= (taxValue/2);
                            camt = c.ToString("0.00");
                            csamt = "0";
                            rt = taxRate.ToString();
                            samt = (taxValue/2).ToString("0.00");

                            txval = TaxableValue.ToString("0.00");
                            iamt = taxValue.ToString("0.00");

                            // This comparison alone chooses between the split camt/samt form and
                            // the single iamt form. Both forms close itm_det and the item object
                            // with }}.
                            if (pos=="09")
                            {
                                itmJson = itmJson +   "\"num\":" + num + ",\"itm_det\":{\"txval\":" + txval + ",\"rt\":" + rt + ",\"camt\":" + camt + ",\"samt\":" + samt + ",\"csamt\":" + csamt + "}}";
                            }
                            else
                            {
                                itmJson = itmJson +   "\"num\":" + num + ",\"itm_det\":{\"txval\":" + txval + ",\"rt\":" + rt + ",\"iamt\":" + iamt +  ",\"csamt\":" + csamt + "}}";
                            }
                        }
                        // "]}" closes the itms array and the invoice object. Both buffers are then
                        // reset for the next invoice.
                        jsonText = jsonText+ itmCommData + itmJson + "]}";
                        itmCommData = string.Empty; 
                        itmJson = string.Empty;  
                   }
                    jsonText += "]";    //invoice array end       
                    jsonText += "},";   //ctin end
                    // dtB2bCtin was built before the loop, so the supplier list does not change.
                    // DataViews made later from dtMain leave the deleted rows out.
                    dtMain = deleteUsedRow(dtMain,dtB2bCtin.Rows[ictin]["GSTIN of Supplier"].ToString());
                }
            }
            // Drops the trailing comma of the last ctin; with no valid supplier there is none to
            // drop.
            if (jsonText.EndsWith(","))
                jsonText = jsonText.Remove(jsonText.Length - 1);
            // With no valid supplier, the result is {"b2b":[]}.
            return jsonText + "]}";

        }

        public static DataTable deleteUsedRow(DataTable dt, string cTin)
        {
            // Walks from the last row down so that rows removed by Delete do not shift the indexes
            // still to be visited.
            for (int i = dt.Rows.Count-1; i >=0 ; i--)
            {
                DataRow dr = dt.Rows[i];
                // Matches on column 0 by exact text, without the Trim that b2b uses in its blank
                // check.
                if (dr[0].ToString() == cTin)
                {
                    dr.Delete();
                }
            }

            return dt;

        }

        public static DataTable getB2bCtin(DataTable dt)
        {
            DataView view = new DataView(dt);
            // ToTable with distinct set to true keeps one row per distinct value of the first
            // column. b2b reads those values back under the name GSTIN of Supplier.
            return view.ToTable(true, dt.Columns[0].ToString());
        }

        public static DataTable getB2bInvByCtin(DataTable dt, string cTin)
        {
            DataView view = new DataView(dt);
            view.RowFilter = "[GSTIN of Supplier]='" + escapeFilterValue(cTin) + "'";
            // Returns one row for each distinct invoice number of the given supplier.
            return view.ToTable(true, dt.Columns["Invoice Number"].ToString());
        }



        public static DataRow getB2bInvDetailByInv(DataTable dt, string invNo)
        {
            // Returns the first matching row or null; the caller passes one supplier's rows, so
            // the same invoice number of another supplier does not match.
            DataRow dRow = dt.Select("[Invoice Number]='" + escapeFilterValue(invNo) + "'").FirstOrDefault<DataRow>();
            return dRow;
        }

        public static DataTable getB2bItemsByInv(DataTable dt, string invNo)
        {
            DataView view = new DataView(dt);
            view.RowFilter = "[Invoice Number]='" + escapeFilterValue(invNo) + "'";
            // Returns every item row of the invoice, and each row becomes one entry in its itms
            // array.
            return view.ToTable();
        }

        private static string escapeFilterValue(string value)
        {
            // Doubling a single quote keeps it inside the quoted filter literal, so A'B becomes
            // A''B. A null value is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
