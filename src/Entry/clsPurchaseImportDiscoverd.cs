/*
 * Imports purchase invoice rows from a DataTable, one spreadsheet-style row per invoice line, into
 * three record types. For each row with a non-blank "Inv No", savePit fills and saves a purchase
 * header (objPit), then a product record (objPms), then a purchase line (objPpt) linked to both by
 * their IDs. The three DbClass objects are class fields that every row reuses, so each pass
 * reassigns their properties before saving. The IsIgst flag chooses between integrated-tax amounts
 * and all-zero state-tax amounts, and F_STTYPE selects the firm.
 */
using System;
using GstBilling.StaticMember;
using System.Data;
using GstBilling.AppClass;
using System.Windows.Forms;


namespace GstBilling.Entry
{
    class clsPurchaseImportDiscoverd
    {
        /// <summary>
        /// Shared by every row of savePit; each iteration overwrites its properties before
        /// SavePMSReturnId.
        /// </summary>
        DbClass.PMS objPms = new DbClass.PMS();
        /// <summary>
        /// Its ID after SavePIT decides whether the product and line records for that row are
        /// written.
        /// </summary>
        DbClass.PIT objPit = new DbClass.PIT();
        DbClass.PPT objPpt = new DbClass.PPT();

        /// <summary>
        /// Columns read per row: Inv No, Seller GSTIN, Item, Item Price, Item Total, Qty, GST Rate,
        /// IGST AMOUNT, COD Value and HSN. A missing column or a non-numeric value in a
        /// Convert.ToDecimal column throws and stops the loop, leaving rows already saved in place.
        /// </summary>
        internal void savePit(DataTable dt, char F_EXUP_PIT, bool IsIgst, char F_STTYPE, char F_BILLTYPE_PIT)
        {
            DataRow dr;
            string INVOICE_NO = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                INVOICE_NO = dr["Inv No"] == null ? "" : dr["Inv No"].ToString().Trim();
                // Rows whose trimmed invoice number is empty are skipped entirely, so no header,
                // product or line is written for them.
                if (INVOICE_NO != "")
                {
                    objPit.F_EXUP = F_EXUP_PIT;
                    objPit.M_ID = clsStaticMember.M_ID;
                    objPit.INVOICE_NO = dr["Inv No"].ToString();
                    // Invoice, received and due dates all take today's date rather than any date
                    // in the row.
                    objPit.INV_DATE = DateTime.Now.Date;
                    // The supplier is resolved from the seller's GSTIN, and the firm from the
                    // state-type character passed in.
                    objPit.AMS_ID = clsStaticMember.getPartyIdByGstin(dr["Seller GSTIN"].ToString());
                    objPit.BNAME_ID = clsStaticMember.getFirmId(F_STTYPE.ToString());
                    objPit.F_RECDT = DateTime.Now.Date;
                    objPit.F_CACR = clsPitEntryMember.F_CACR_CREDIT;
                    objPit.F_STTYPE = F_STTYPE;

                    objPit.F_TGST0 = 0;

                    // Without IGST every GST and IGST amount slot on the header is zero, so the
                    // header carries no tax totals.
                    if (IsIgst == false)
                    {
                        objPit.F_TCSG5 = 0;
                        objPit.F_SGST5 = 0;
                        objPit.F_CGST5 = 0;
                        objPit.F_TCSG12 = 0;
                        objPit.F_SGST12 = 0;
                        objPit.F_CGST12 = 0;
                        objPit.F_TCSG18 = 0;
                        objPit.F_SGST18 = 0;
                        objPit.F_CGST18 = 0;
                        objPit.F_TCSG28 = 0;
                        objPit.F_SGST28 = 0;
                        objPit.F_CGST28 = 0;
                        objPit.F_IGSTAM5 = 0;
                        objPit.F_IGST5 = 0;
                        objPit.F_IGSTAM12 = 0;
                        objPit.F_IGST12 = 0;
                        objPit.F_IGSTAM18 = 0;
                        objPit.F_IGST18 = 0;
                        objPit.F_IGSTAM28 = 0;
                        objPit.F_IGST28 = 0;
                    }
                    else
                    {
                        // With IGST, the row's price and IGST amount always go into the 5% slots,
                        // whatever the row's GST Rate; the 12, 18 and 28 slots stay zero.
                        objPit.F_IGSTAM5 = Convert.ToDecimal(dr["Item Price"]);
                        objPit.F_IGST5 = Convert.ToDecimal(dr["IGST AMOUNT"]);
                        objPit.F_IGSTAM12 = 0;
                        objPit.F_IGST12 = 0;
                        objPit.F_IGSTAM18 = 0;
                        objPit.F_IGST18 = 0;
                        objPit.F_IGSTAM28 = 0;
                        objPit.F_IGST28 = 0;

                        objPit.F_TCSG5 = 0;
                        objPit.F_SGST5 = 0;
                        objPit.F_CGST5 = 0;
                        objPit.F_TCSG12 = 0;
                        objPit.F_SGST12 = 0;
                        objPit.F_CGST12 = 0;
                        objPit.F_TCSG18 = 0;
                        objPit.F_SGST18 = 0;
                        objPit.F_CGST18 = 0;
                        objPit.F_TCSG28 = 0;
                        objPit.F_SGST28 = 0;
                        objPit.F_CGST28 = 0;
                    }

                    objPit.F_DUEDT = DateTime.Now.Date;
                    objPit.F_REMARK = "";
                    objPit.F_BILLTYPE = F_BILLTYPE_PIT;
                    objPit.TOT_DISC = 0;
                    objPit.F_FREIGHT = 0;
                    objPit.F_TCS = 0;
                    objPit.F_TCS75 = 0;
                    objPit.F_TDS = 0;
                    objPit.F_EXPENSE = 0;
                    objPit.F_EXPNARR = "";
                    objPit.F_CESSAMT = 0;
                    objPit.SavePIT();

                    // The product and line records are written only when the header's ID is
                    // non-zero after SavePIT.
                    if (objPit.ID != 0)
                    {
                        objPms.M_ID = clsStaticMember.M_ID;
                        objPms.P_NAME = dr["Item"].ToString();
                        objPms.P_PACKING = "1";
                        // GST Rate is split evenly between CGST and SGST, with IGST getting the
                        // full rate; for a rate of 18, that gives CGST 9, SGST 9 and IGST 18.
                        objPms.F_CGST = Convert.ToDecimal(dr["GST Rate"]) / 2;
                        objPms.F_SGST = Convert.ToDecimal(dr["GST Rate"]) / 2;
                        objPms.F_IGST = Convert.ToDecimal(dr["GST Rate"]);
                        objPms.F_CASE = 1;
                        objPms.F_PERBOX = 1;
                        objPms.F_PERUNIT = 1;
                        objPms.F_MINSTOCK = 1;
                        objPms.F_MFD = "";
                        objPms.F_ORMFD = "";
                        objPms.F_STRATE = Convert.ToDecimal(dr["Item Price"]);
                        objPms.F_TRADE = Convert.ToDecimal(dr["Item Price"]);
                        objPms.F_MRP = Convert.ToDecimal(dr["Item Price"]);
                        // Every imported product gets packing "1", unit code 30, single
                        // case/box/unit counts and the row's price as its sale, trade and MRP
                        // rates.
                        objPms.UNIT_CODE = 30;
                        objPms.P_DIVISION = "";

                        objPms.SALT_ID = null;

                        // The returned product ID becomes the line's PMS_ID, tying the line to the
                        // product just created.
                        int PMS_ID = objPms.SavePMSReturnId();

                        objPpt.M_ID = clsStaticMember.M_ID;
                        objPpt.PIT_ID = objPit.ID;
                        objPpt.INVOICE_NO = INVOICE_NO;
                        objPpt.AMS_ID = objPit.AMS_ID;
                        objPpt.PMS_ID = PMS_ID;
                        objPpt.PUR_QNT = Convert.ToDecimal(dr["Qty"]);
                        objPpt.P_NAME = objPms.P_NAME;
                        objPpt.P_PACKING = objPms.P_PACKING;
                        objPpt.BAT_NO = ".";
                        objPpt.P_QNT = Convert.ToDecimal(dr["Qty"]);
                        decimal rate = objPms.F_STRATE;
                        decimal qty = Convert.ToDecimal(dr["Qty"]);

                        // F_QNT is price divided by quantity; for Item Price 100 and Qty 4 it is
                        // 25. A Qty of zero makes the decimal division throw
                        // DivideByZeroException.
                        objPpt.F_QNT = rate / qty;
                        objPpt.AMOUNT = Convert.ToDecimal(dr["Item Total"]);
                        objPpt.F_DATE = objPit.INV_DATE;
                        objPpt.F_RECDT = objPit.F_RECDT;
                        objPpt.F_EXPDT = "";
                        objPpt.F_MFDDT = "";
                        // The line's MRP comes from the COD Value column, while its trade, sale
                        // and cost rates come from Item Price.
                        objPpt.F_MRP = Convert.ToDecimal(dr["COD Value"]);
                        objPpt.F_TRADE = Convert.ToDecimal(dr["Item Price"]);
                        objPpt.F_STRATE = Convert.ToDecimal(dr["Item Price"]);
                        objPpt.F_STTYPE = F_STTYPE;
                        objPpt.F_SDEAL = "";
                        objPpt.F_PDEAL = "";
                        objPpt.F_CTRADE = Convert.ToDecimal(dr["Item Price"]);
                        objPpt.F_DISC_BEF = 0;
                        objPpt.F_DISC_AFT = 0;
                        objPpt.F_CACR = (char)objPit.F_CACR;
                        objPpt.F_NORMAL = 'N';
                        objPpt.F_RACKNO = "";
                        objPpt.F_MFD = "";
                        objPpt.F_ORMFD = "";
                        objPpt.F_EXUP = F_EXUP_PIT;
                        objPpt.F_REMARK = null;
                        objPpt.F_CASE = 1;
                        objPpt.F_QNT13 = 1;
                        objPpt.F_BQNT13 = 0;
                        objPpt.F_UNIT = 1;
                        objPpt.F_BOX = 1;

                        // Only in the IGST case are the line's tax fields set here: CGST and SGST
                        // amounts are zeroed, IGST takes the row's rate, price and amount.
                        if (IsIgst == true)
                        {
                            objPpt.F_CGSTRATE = objPpt.F_CGSTAMT = objPpt.F_CGST = objPpt.F_SGSTRATE = objPpt.F_SGSTAMT = objPpt.F_SGST = 0;
                            objPpt.F_IGSTRATE = Convert.ToDecimal(dr["GST Rate"]);
                            objPpt.F_IGSTAMT = Convert.ToDecimal(dr["Item Price"]);
                            objPpt.F_IGST = Convert.ToDecimal(dr["IGST Amount"]);
                            // The CGST and SGST rates are still filled as halves of the IGST rate;
                            // for 12 they become 6 and 6.
                            if (objPpt.F_IGSTRATE != 0)
                            {
                                objPpt.F_CGSTRATE = objPpt.F_IGSTRATE / 2;
                                objPpt.F_SGSTRATE = objPpt.F_IGSTRATE / 2;
                            }
                        }
                        objPpt.F_HSN = dr["HSN"].ToString();
                        objPpt.F_DIVISION = "";
                        objPpt.F_CESSRATE = 0;
                        objPpt.F_CESSAMT = 0;
                        objPpt.F_TOTCESS = 0;
                        objPpt.F_BOX = 1;
                        objPpt.F_CASE = 1;
                        objPpt.F_UNIT = 1;
                        // The next record-store number is fetched right before SavePPT so that
                        // each saved line takes the value current at its own save.
                        objPpt.F_RECSTO = objPpt.getNextRecsto();

                        objPpt.SavePPT();
                    }
                }
            }
        }
    }
}
