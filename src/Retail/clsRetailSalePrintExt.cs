/*
 * Fills a Crystal Reports invoice layout for one retail sale bill and either prints it or returns
 * it for display. It reads the print style by styleNo, the bill header by SBT_ID and the bill's
 * item lines, then feeds the items and the style image to the report's data tables. Next it sets
 * parameters for the firm, party, bill, tax and amount fields. Firm and party details come through
 * static memory classes, and each call fills shared fields just before they are read. Style
 * colours and the product-name growth flag are applied to named report objects before the paper
 * and print options are set.
 */
#region

using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Rpt.Entry;

#endregion

namespace GstBilling.Retail
{
    internal class clsRetailSalePrintExt
    {
        /// <summary>
        /// SBT_ID names the bill and styleNo the print style row. When IsPrint is true the report
        /// is printed with noOfCopy copies before being returned; otherwise it is only returned.
        /// </summary>
        internal static CrystalDecisions.CrystalReports.Engine.ReportDocument printBillPure102(int SBT_ID, bool IsPrint, int noOfCopy, int styleNo)
        {
            #region variableDec
            bool IsIgst = true;
            rptSaleBags_Local102 oRpt = new rptSaleBags_Local102();

            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS dbSPS = new DbClass.SPS();
            DbClass.SBTEXT dbSBTEXT = new DbClass.SBTEXT();
            DbClass.SBT dbSBT = new DbClass.SBT();
            dbSPS.ST_NO = styleNo;
            dbSPS.GetSPSDetailBy_ST_NO();

            dbSBTEXT.SBT_ID = SBT_ID;
            bool IsExits = dbSBTEXT.IsSbtExits();
            if (IsExits)
            {
                dbSBTEXT.GetSBTEXTDetailBy_SBT_ID();
            }

            dbSBT.ID = SBT_ID;
            dbSBT.GetSBTDetailByID();

            // IsIgst stays true for every bill type except the local retail sale type.
            if (dbSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL)
                IsIgst = false;

            #region || Client Sub Report Initialize ||

            DataTable dtBills = new DataTable();
            objSPT.SBT_ID = dbSBT.ID;
            dtBills = objSPT.SelectAllSPT_by_SbtId();
            // The table names "dtSpt" and "dtImg", and every parameter name below, must match
            // those defined in rptSaleBags_Local102.
            oRpt.Database.Tables["dtSpt"].SetDataSource(dtBills);

            // The style's image goes into row 0 of the blank image table, so getBlankImgTable must
            // return a table with at least one row.
            DataTable dtImg = clsDataTableWork.getBlankImgTable();
            dtImg.Rows[0]["IMG"] = dbSPS.IMG;
            oRpt.Database.Tables["dtImg"].SetDataSource(dtImg);
            #endregion

            // Loads the bill's firm into the static fields of clsBnameMemory, which the next
            // parameters read. The address and licence parameters join two fields with a comma.
            clsBnameMemory.getDetailByBnameId(dbSBT.BNAME_ID);
            oRpt.SetParameterValue("firmName", clsBnameMemory.N_NAME);
            oRpt.SetParameterValue("firmAdr", clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY);
            oRpt.SetParameterValue("firmDlNo", clsBnameMemory.N_DLNO1 + ", " + clsBnameMemory.N_DLNO2);
            oRpt.SetParameterValue("firmMobile", clsBnameMemory.N_MOBILE);
            oRpt.SetParameterValue("firmGstin", clsBnameMemory.N_GSTIN);
            oRpt.SetParameterValue("firmEmail", clsBnameMemory.N_EMAIL);
            oRpt.SetParameterValue("firmJurid", "All Subject To " + AppClass.clsStaticMember.getJuridication(dbSBT.BNAME_ID) + " Jurisdiction Only.");
            oRpt.SetParameterValue("firmBankDetail", dbSPS.BNK_DET.ToString());

            oRpt.SetParameterValue("stokiest1", dbSPS.HEAD1);
            oRpt.SetParameterValue("stokiest2", dbSPS.HEAD2);
            oRpt.SetParameterValue("FOOTER_1", dbSPS.FOOT1);
            oRpt.SetParameterValue("FOOTER_2", dbSPS.FOOT2);
            oRpt.SetParameterValue("FOOTER_3", dbSPS.FOOT3);
            oRpt.SetParameterValue("FOOTER_4", dbSPS.FOOT4);

            // AMS_ID must have a value, because reading Value of an empty nullable throws. The
            // call fills the clsAmsMemory fields read below.
            clsAmsMemory.getDetailById(dbSBT.AMS_ID.Value);
            oRpt.SetParameterValue("partyName", clsAmsMemory.A_NAME);
            oRpt.SetParameterValue("partyAdr", clsAmsMemory.A_ADR);
            oRpt.SetParameterValue("partyCity", clsAmsMemory.A_CITY + "-" + clsAmsMemory.A_PIN);
            oRpt.SetParameterValue("partyMobile", clsAmsMemory.A_MOBILE);
            oRpt.SetParameterValue("partyState", clsStaticMember.getStateNameById(clsAmsMemory.STATE_CD));

            // Any payment mode other than the cash one prints CREDIT. Likewise, any tax flag other
            // than the sale-invoice one prints Tax Invoice.
            if (dbSBT.CASH_CRDT == clsSbtEntryMember.CASH_CRDT_CASH)
                oRpt.SetParameterValue("CACR", "CASH");
            else
                oRpt.SetParameterValue("CACR", "CREDIT");

            if (dbSBT.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_SALE_INV)
                oRpt.SetParameterValue("TaxInvoice", "Sale Invoice");
            else
                oRpt.SetParameterValue("TaxInvoice", "Tax Invoice");

            oRpt.SetParameterValue("billNo", dbSBT.BILL_NO);
            oRpt.SetParameterValue("billDate", dbSBT.F_DATE.ToString("dd/MM/yyyy"));
            oRpt.SetParameterValue("F_SGSTAM0", dbSBT.F_SGSTAM0);
            #region || Amount Entry ||
            // The CGST/SGST and IGST amount sets are passed whatever the bill type, and IsIgst is
            // passed alongside them.
            oRpt.SetParameterValue("F_TCSG5", dbSBT.F_TCSG5);
            oRpt.SetParameterValue("F_TCSG12", dbSBT.F_TCSG12);
            oRpt.SetParameterValue("F_TCSG18", dbSBT.F_TCSG18);
            oRpt.SetParameterValue("F_TCSG28", dbSBT.F_TCSG28);

            oRpt.SetParameterValue("F_IGSTAM5", dbSBT.F_IGSTAM5);
            oRpt.SetParameterValue("F_IGSTAM12", dbSBT.F_IGSTAM12);
            oRpt.SetParameterValue("F_IGSTAM18", dbSBT.F_IGSTAM18);
            oRpt.SetParameterValue("F_IGSTAM28", dbSBT.F_IGSTAM28);

            oRpt.SetParameterValue("F_CGST5", dbSBT.F_CGST5);
            oRpt.SetParameterValue("F_SGST5", dbSBT.F_SGST5);
            oRpt.SetParameterValue("F_CGST12", dbSBT.F_CGST12);
            oRpt.SetParameterValue("F_SGST12", dbSBT.F_SGST12);
            oRpt.SetParameterValue("F_CGST18", dbSBT.F_CGST18);
            oRpt.SetParameterValue("F_SGST18", dbSBT.F_SGST18);
            oRpt.SetParameterValue("F_CGST28", dbSBT.F_CGST28);
            oRpt.SetParameterValue("F_SGST28", dbSBT.F_SGST28);

            oRpt.SetParameterValue("F_IGST5", dbSBT.F_IGST5);
            oRpt.SetParameterValue("F_IGST12", dbSBT.F_IGST12);
            oRpt.SetParameterValue("F_IGST18", dbSBT.F_IGST18);
            oRpt.SetParameterValue("F_IGST28", dbSBT.F_IGST28);
            #endregion

            oRpt.SetParameterValue("BIL_TOT_AM", dbSBT.BIL_TOT_AM);
            oRpt.SetParameterValue("F_ROUND", dbSBT.F_ROUND);
            // The amount in words is built from BIL_TOT_AM, the same total passed just above.
            oRpt.SetParameterValue("AmtInWord", "Rupees " + clsAmountInWord.GetNumberAsWords(dbSBT.BIL_TOT_AM) + " Only.");
            oRpt.SetParameterValue("IsIgst", IsIgst);

            #region "Colouring.........."
            CrystalDecisions.CrystalReports.Engine.FieldObject objField;

            // Colours are stored as text holding an integer, which Color.FromArgb reads as packed
            // ARGB. An empty string leaves the design colour, and text that is not an integer
            // makes Convert.ToInt32 throw. The firm-name colour is applied to the TaxInvoice1
            // object.
            if (dbSPS.FIRM_NAME_CLR != "")
            {
                objField = (CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["TaxInvoice1"];
                objField.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(dbSPS.FIRM_NAME_CLR));
            }

            objField = (CrystalDecisions.CrystalReports.Engine.FieldObject)oRpt.ReportDefinition.ReportObjects["PNAME1"];
            // Product names can grow onto more lines only when the style enables multi-line names.
            objField.ObjectFormat.EnableCanGrow = dbSPS.IS_PRDNAME_MULTIL;

            if (dbSPS.BORDER_CLR != "")
            {
                CrystalDecisions.CrystalReports.Engine.BoxObject bo = (CrystalDecisions.CrystalReports.Engine.BoxObject)oRpt.ReportDefinition.ReportObjects["Box4"];
                bo.FillColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dbSPS.BORDER_CLR));

                bo = (CrystalDecisions.CrystalReports.Engine.BoxObject)oRpt.ReportDefinition.ReportObjects["Box4"];
                bo.FillColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dbSPS.BORDER_CLR));
            }
            #endregion

            // The bill prints on C-size paper in landscape.
            oRpt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperCSheet;
            oRpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;

            if (IsPrint)
            {
                // A copy count of 0 is treated as 1, so printing always gives at least one copy,
                // and all pages are sent.
                oRpt.PrintToPrinter((noOfCopy == 0) ? 1 : noOfCopy, true, 0, 0);
                return oRpt;
            }
            else
            {
                return oRpt;
            }
        }
        #endregion
    }
}
