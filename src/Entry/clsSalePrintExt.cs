/*
 * Builds Crystal Reports sale-bill documents for one stored bill, identified by SBT_ID, in several
 * layout variants. Each print method follows the same sequence. It loads the print-style settings
 * (SPS) for a style number, the optional extension record (SBTEXT), the bill header (SBT) and the
 * bill's item rows (SPT). It then binds the item table and an image table to the report and sets
 * firm, party, ship-to, transporter and per-rate tax amounts as named parameters. Firm and account
 * details are read from the static classes clsBnameMemory and clsAmsMemory, and each getDetailById
 * call overwrites the fields of clsAmsMemory, so every parameter has to be read right after the
 * lookup it belongs to. Each method then applies colour and can-grow settings and either sends the
 * report to the printer or only returns it. getStyleNo converts a bill's type into the branch's
 * configured style number for the two methods that take no style argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace GstBilling.Entry
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; each call creates its own data
    /// objects and report instance.
    /// </summary>
    class clsSalePrintExt
    {
        /// <summary>
        /// Builds the default bill layout, with the style number taken from getStyleNo. It picks
        /// rptSale when an extension record with a ship-to account exists and rptSaleAll otherwise,
        /// and returns the report whether or not it was printed.
        /// </summary>
        internal static ReportDocument printBillPure(int SBT_ID, bool IsPrint, int noOfCopy)
        {
            // Despite its name, this flag is cleared only on the rptSale path (the ship-to case
            // below). It then decides whether the image table, the party DL numbers and the
            // ship-to block are set; it is not the value passed to the report's "IsIgst"
            // parameter.
            bool IsIgst = true;
            // Cleared for the two local bill types and left true for every other type. This is the
            // value sent to the report's "IsIgst" parameter near the end of the method.
            bool IsDistributionBill = true;
            ReportDocument RD = null;
            DbClass.SALT objSALT = new DbClass.SALT();
            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS objSPS = new DbClass.SPS();
            DbClass.SBTEXT objSbtExt = new DbClass.SBTEXT();
            DbClass.SBT objSbt = new DbClass.SBT();

            // The style settings are loaded first because later steps read their flags, logo, bank
            // details and colours.
            objSPS.ST_NO = getStyleNo(SBT_ID);
            objSPS.GetSPSDetailBy_ST_NO();

            objSbtExt.SBT_ID = SBT_ID;
            // The extension row is optional. In this method every read of objSbtExt is guarded by
            // IsSbtExits, so a bill without a row gets no transporter, PO or ship-to details.
            var IsSbtExits = objSbtExt.IsSbtExits();
            if (IsSbtExits)
            {
                // Filled only when the row exists; otherwise objSbtExt keeps whatever values it
                // has after construction.
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            objSbt.ID = SBT_ID;
            // GetSBTDetailByID fills objSbt from the ID set above; BILL_NO, F_BILLTYPE, AMS_ID,
            // BNAME_ID and every tax amount read later come from it.
            objSbt.GetSBTDetailByID();

            // For example, a distribution-local bill sets IsDistributionBill to false, while an
            // IGST or retail bill leaves it true.
            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
            {
                IsDistributionBill = false;
            }

            System.Data.DataTable dtSpt = new System.Data.DataTable();
            objSPT.SBT_ID = objSbt.ID;
            // The returned table replaces the empty one created above; it is the table that gets
            // bound to the report.
            dtSpt = objSPT.SelectAllSPT_by_SbtId();
            
            // Only bills with a ship-to account get decorated product names and the rptSale
            // layout. The same condition appears again below for the PO fields.
            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // The column is made writable and widened to 500 characters before rows are
                // changed. Otherwise writing a longer decorated name would throw, because
                // DataColumn enforces ReadOnly and MaxLength on assignment.
                dtSpt.Columns["P_NAME"].ReadOnly = false;
                dtSpt.Columns["P_NAME"].MaxLength = 500;
                string prodName = "";
                for (int j = 0; j < dtSpt.Rows.Count; j++)
                {
                    System.Data.DataRow dr = dtSpt.Rows[j];
                    // Each row starts from its stored name, and up to three suffixes are appended
                    // in a fixed order. For example, name "ABC" with salt "XYZ" and only the salt
                    // flag on becomes "ABC (XYZ)"; with the MFG flag also on and a date m present,
                    // it becomes "ABC (XYZ) (MFG:m)".
                    prodName = dr["P_NAME"].ToString();
                    //Saltmaster
                    objPMS.ID = Convert.ToInt32(dr["PMS_ID"]);
                    // The product master is read once per row to find its salt id. objPMS and
                    // objSALT are reused across rows, so every iteration overwrites their fields.
                    objPMS.GetPMSDetailByID();
                    // The salt is appended only when the product has a salt and the style's
                    // IS_SLT_WITH_PRDNMEBIT flag is on; a null SALT_ID skips the .Value access
                    // below.
                    if (objPMS.SALT_ID != null && objSPS.IS_SLT_WITH_PRDNMEBIT)
                    {
                        objSALT.ID = objPMS.SALT_ID.Value;
                        objSALT.GetSALTDetailByID();
                        prodName += " (" + objSALT.F_SALT + ")";
                    }

                    // The null and DBNull checks let items without a manufacture date pass
                    // unchanged. The appended text is the column value's own ToString, so its
                    // format follows the column's type.
                    if (dr["F_MFDDT"] != null && dr["F_MFDDT"] != DBNull.Value && objSPS.IS_MFD_WITH_PRDNAME)
                    {
                        prodName += " (MFG:" + dr["F_MFDDT"].ToString() + ")";
                    }

                    // Expiry works the same way as the manufacture date, but is gated by
                    // IS_EXP_WITH_PRDNME.
                    if (dr["F_EXPDT"] != null && dr["F_EXPDT"] != DBNull.Value && objSPS.IS_EXP_WITH_PRDNME)
                    {
                        prodName += " (EXP:" + dr["F_EXPDT"].ToString() + ")";
                    }

                    // Writes back into the same DataTable that gets bound below, so the report
                    // shows the decorated names.
                    dr["P_NAME"] = prodName;
                }
                // Choosing rptSale clears IsIgst, which enables the image, party DL and ship-to
                // blocks further down.
                RD = new Rpt.Entry.rptSale();
                IsIgst = false;
            }
            else
            {
                // rptSaleAll gets no image table, party DL numbers or ship-to parameters from this
                // method.
                RD = new Rpt.Entry.rptSaleAll();
            }

            // The report must define a table named "dtSpt" whose fields match the SPT columns.
            RD.Database.Tables["dtSpt"].SetDataSource(dtSpt);

            if (!IsIgst)
            {
                //Image.
                System.Data.DataTable dtImg1 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable();
                // The blank image table is indexed at row 0, so getBlankImgTable has to return a
                // table that already has one row; the style's logo is placed in it.
                dtImg1.Rows[0]["IMG"] = objSPS.IMG;
                RD.Database.Tables["dtImg"].SetDataSource(dtImg1);
            }

            //Firm Detail.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            // getDetailByBnameId fills the static fields of clsBnameMemory for the bill's branch,
            // and the parameters below read them straight away.
            RD.SetParameterValue("firmName", GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            // The address is joined as "address, city-pin"; for example, address A, city C and pin
            // P give "A, C-P".
            RD.SetParameterValue("firmAdr", GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY + "-" + GstBilling.MemoryTable.clsBnameMemory.N_PIN);
            RD.SetParameterValue("firmDlNo", GstBilling.MemoryTable.clsBnameMemory.N_DLNO1 + ", " + GstBilling.MemoryTable.clsBnameMemory.N_DLNO2);
            RD.SetParameterValue("firmMobile", GstBilling.MemoryTable.clsBnameMemory.N_MOBILE);
            RD.SetParameterValue("firmGstin", GstBilling.MemoryTable.clsBnameMemory.N_GSTIN);
            RD.SetParameterValue("firmFss", GstBilling.MemoryTable.clsBnameMemory.N_FSSAI);
            RD.SetParameterValue("firmEmail", GstBilling.MemoryTable.clsBnameMemory.N_EMAIL);
            // The jurisdiction name for the branch is wrapped in a fixed sentence, giving for
            // example "All Subject To C Jurisdiction Only." for a name C.
            RD.SetParameterValue("firmJurid", "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.");
            RD.SetParameterValue("firmBankDetail", objSPS.BNK_DET.ToString());
            RD.SetParameterValue("stokiest1", objSPS.HEAD1);
            RD.SetParameterValue("stokiest2", objSPS.HEAD2);

            //Transporter.
            if (IsSbtExits && objSbtExt.TRNSPORTER_ID != 0)
            {
                // Loads the transporter account into clsAmsMemory. The party lookup below
                // overwrites it, so the transporter name has to be read here.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.TRNSPORTER_ID);
                RD.SetParameterValue("transporterName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            }
            else
            {
                // The else branch sets an empty name, so the parameter gets a value on both paths.
                RD.SetParameterValue("transporterName", "");
            }

            //Party.
            GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            // The party lookup needs the bill to have an account id: AMS_ID is nullable, and
            // .Value throws when it has no value.
            RD.SetParameterValue("partyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("partyAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("partyCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY);
            RD.SetParameterValue("partyMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            // The account stores a state code, which getStateNameById turns into a name for
            // printing.
            RD.SetParameterValue("partyState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("partyGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);

            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // PO number and date are set only on the ship-to path; the date is printed as
                // day/month/year.
                RD.SetParameterValue("partyPoNo", objSbtExt.PO_NO);
                RD.SetParameterValue("partyPoDate", objSbtExt.PO_DT.ToString("dd/MM/yyyy"));
            }

            if (!IsIgst)
            {
                // clsAmsMemory still holds the party at this point, since nothing has been loaded
                // since the party lookup. That makes these DL numbers the party's, and the ship-to
                // lookup has to come after this line.
                RD.SetParameterValue("partyDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);
            }

            //ShipTo.
            if (!IsIgst)
            {
                // Reloads clsAmsMemory with the ship-to account, or with the party again,
                // replacing the details read above.
                if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
                {
                    GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.SHIP_TO_ID);
                }
                else
                {
                    GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
                }

                // Every ship field is read from the account just loaded, so this block has to stay
                // together with that lookup.
                RD.SetParameterValue("shipName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
                RD.SetParameterValue("shipCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY);
                RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
                RD.SetParameterValue("shipState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
                RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
                RD.SetParameterValue("shipDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);
            }

            //Bill Detail.
            if (objSbt.BIL_TAXABL == GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                // Bills marked as BIL_TAXABL_SALE_INV are captioned "Sale Invoice"; every other
                // value gives "Tax Invoice".
                RD.SetParameterValue("TaxInvoice", "Sale Invoice");
            }
            else
            {
                RD.SetParameterValue("TaxInvoice", "Tax Invoice");
            }

            RD.SetParameterValue("billNo", objSbt.BILL_NO);
            // The bill date is formatted as dd/MM/yyyy before it is passed, so the report receives
            // text rather than a date.
            RD.SetParameterValue("billDate", objSbt.F_DATE.ToString("dd/MM/yyyy"));
            // The per-slab tax amounts for the 5, 12, 18 and 28 rates are passed exactly as stored
            // on the bill, with nothing recalculated here.
            RD.SetParameterValue("F_SGSTAM0", objSbt.F_SGSTAM0);
            RD.SetParameterValue("F_TCSG5", objSbt.F_TCSG5);
            RD.SetParameterValue("F_TCSG12", objSbt.F_TCSG12);
            RD.SetParameterValue("F_TCSG18", objSbt.F_TCSG18);
            RD.SetParameterValue("F_TCSG28", objSbt.F_TCSG28);
            RD.SetParameterValue("F_IGSTAM5", objSbt.F_IGSTAM5);
            RD.SetParameterValue("F_IGSTAM12", objSbt.F_IGSTAM12);
            RD.SetParameterValue("F_IGSTAM18", objSbt.F_IGSTAM18);
            RD.SetParameterValue("F_IGSTAM28", objSbt.F_IGSTAM28);
            RD.SetParameterValue("F_CGST5", objSbt.F_CGST5);
            RD.SetParameterValue("F_SGST5", objSbt.F_SGST5);
            RD.SetParameterValue("F_CGST12", objSbt.F_CGST12);
            RD.SetParameterValue("F_SGST12", objSbt.F_SGST12);
            RD.SetParameterValue("F_CGST18", objSbt.F_CGST18);
            RD.SetParameterValue("F_SGST18", objSbt.F_SGST18);
            RD.SetParameterValue("F_CGST28", objSbt.F_CGST28);
            RD.SetParameterValue("F_SGST28", objSbt.F_SGST28);
            RD.SetParameterValue("F_IGST5", objSbt.F_IGST5);
            RD.SetParameterValue("F_IGST12", objSbt.F_IGST12);
            RD.SetParameterValue("F_IGST18", objSbt.F_IGST18);
            RD.SetParameterValue("F_IGST28", objSbt.F_IGST28);
            RD.SetParameterValue("BIL_TOT_AM", objSbt.BIL_TOT_AM);
            // The words come from GetNumberAsWords on the bill total, prefixed with "Rupees".
            RD.SetParameterValue("AmtInWord", "Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM));

            // Sends IsDistributionBill, which is false only for whole-sale local and distribution
            // local bills.
            RD.SetParameterValue("IsIgst", IsDistributionBill);

            FieldObject fObj;
            // The colour is stored as text holding a signed ARGB integer. For example, "-16777216"
            // is 0xFF000000, which gives opaque black. An empty string keeps the report's own
            // colour, and non-numeric text would make Convert.ToInt32 throw.
            if (objSPS.FIRM_NAME_CLR != "")
            {
                // The report must contain a field object named "TaxInvoice1"; a different object
                // type under that name makes the cast throw.
                fObj = (FieldObject)RD.ReportDefinition.ReportObjects["TaxInvoice1"];
                fObj.Color = Color.FromArgb(Convert.ToInt32(objSPS.FIRM_NAME_CLR));
            }

            // When IS_PRDNAME_MULTIL is on, both product-name fields may grow, so long (for
            // example decorated) names wrap onto several lines instead of being cut off.
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME1"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME2"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;

            if (objSPS.BORDER_CLR != "")
            {
                // Box4's fill colour comes from BORDER_CLR and is parsed the same way as the
                // firm-name colour.
                BoxObject boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
                boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
            }
            // Starts the report with IsLastPage set to false.
            RD.SetParameterValue("IsLastPage", false);

            if (IsPrint)
            {
                // Zero copies are treated as one. The call prints noOfCopy collated copies in a
                // single job, and the 0, 0 page range means all pages; for example, noOfCopy 3
                // prints three complete copies.
                RD.PrintToPrinter(noOfCopy == 0 ? 1 : noOfCopy, true, 0, 0);
                // Both branches return the same filled report, so a caller can also show it in a
                // viewer after printing.
                return RD;
            }
            else
            {
                return RD;
            }
        }

        /// <summary>
        /// Builds the rptSale101 layout for a style number the caller supplies. Unlike the default
        /// method, it always binds the image and always sets the party DL and ship-to blocks, and
        /// it adds the cash/credit label, the round-off amount and the PIN in city lines.
        /// </summary>
        internal static ReportDocument printBillPure101(int SBT_ID, bool IsPrint, int noOfCopy, int styleNo)
        {
            // Here the flag matches its name in use: it is cleared for the two local bill types
            // and sent as the report's "IsIgst" parameter.
            bool IsIgst = true;
            // Declared as the concrete report class; it is still returned as a ReportDocument.
            GstBilling.Rpt.Entry.rptSale101 RD = new GstBilling.Rpt.Entry.rptSale101();
            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS objSPS = new DbClass.SPS();
            DbClass.SBTEXT objSbtExt = new DbClass.SBTEXT();
            DbClass.SBT objSbt = new DbClass.SBT();

            // Uses the caller's styleNo directly, so the settings can differ from what getStyleNo
            // would pick for this bill.
            objSPS.ST_NO = styleNo;
            objSPS.GetSPSDetailBy_ST_NO();

            objSbtExt.SBT_ID = SBT_ID;
            var IsSbtExits = objSbtExt.IsSbtExits();
            if (IsSbtExits)
            {
                // The extension record is loaded only to find a ship-to account; this layout reads
                // no other extension fields.
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            // Whole-sale local or distribution local gives IsIgst false; any other bill type
            // leaves it true.
            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
            {
                IsIgst = false;
            }

            System.Data.DataTable dtSpt = new System.Data.DataTable();
            objSPT.SBT_ID = objSbt.ID;
            dtSpt = objSPT.SelectAllSPT_by_SbtId();

            // Items are bound as stored, with no name decoration in this layout.
            RD.Database.Tables["dtSpt"].SetDataSource(dtSpt);

            //Image.
            System.Data.DataTable dtImg1 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable();
            // Row 0 of the blank image table receives the style's logo before the table is bound
            // to "dtImg".
            dtImg1.Rows[0]["IMG"] = objSPS.IMG;
            RD.Database.Tables["dtImg"].SetDataSource(dtImg1);

            //Firm Detail.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            RD.SetParameterValue("firmName", GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            RD.SetParameterValue("firmAdr", GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY + "-" + GstBilling.MemoryTable.clsBnameMemory.N_PIN);
            RD.SetParameterValue("firmDlNo", GstBilling.MemoryTable.clsBnameMemory.N_DLNO1 + ", " + GstBilling.MemoryTable.clsBnameMemory.N_DLNO2);
            RD.SetParameterValue("firmMobile", GstBilling.MemoryTable.clsBnameMemory.N_MOBILE);
            RD.SetParameterValue("firmGstin", GstBilling.MemoryTable.clsBnameMemory.N_GSTIN);
            RD.SetParameterValue("firmFss", GstBilling.MemoryTable.clsBnameMemory.N_FSSAI);
            RD.SetParameterValue("firmEmail", GstBilling.MemoryTable.clsBnameMemory.N_EMAIL);
            RD.SetParameterValue("firmJurid", "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.");
            RD.SetParameterValue("firmBankDetail", objSPS.BNK_DET.ToString());
            RD.SetParameterValue("stokiest1", objSPS.HEAD1);
            RD.SetParameterValue("stokiest2", objSPS.HEAD2);

            //Party.
            GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            // Loads the party into clsAmsMemory; every party parameter down to the DL numbers
            // reads from it before the ship-to lookup replaces it.
            RD.SetParameterValue("partyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("partyAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            // City and PIN are joined with a hyphen, so city C with pin P prints as "C-P".
            RD.SetParameterValue("partyCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY + "-" + GstBilling.MemoryTable.clsAmsMemory.A_PIN);
            RD.SetParameterValue("partyMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("partyState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("partyGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            // Set right after the party lookup, while clsAmsMemory still holds the party.
            RD.SetParameterValue("partyDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);

            //ShipTo.
            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // When there is no ship-to account, the party account is loaded again, so the ship
                // block repeats the party's details instead of staying empty.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.SHIP_TO_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            }
            // All ship fields come from whichever account the branch above loaded.
            RD.SetParameterValue("shipName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("shipCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY + "-" + GstBilling.MemoryTable.clsAmsMemory.A_PIN);
            RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("shipState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            RD.SetParameterValue("shipDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);

            //Bill Detail.
            if (objSbt.CASH_CRDT == GstBilling.AppClass.clsSbtEntryMember.CASH_CRDT_CASH)
            {
                // Only CASH_CRDT_CASH prints "CASH"; every other value prints "CREDIT".
                RD.SetParameterValue("CACR", "CASH");
            }
            else
            {
                RD.SetParameterValue("CACR", "CREDIT");
            }

            if (objSbt.BIL_TAXABL == GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                // The caption depends on BIL_TAXABL, in the same way as in the default method.
                RD.SetParameterValue("TaxInvoice", "Sale Invoice");
            }
            else
            {
                RD.SetParameterValue("TaxInvoice", "Tax Invoice");
            }

            RD.SetParameterValue("billNo", objSbt.BILL_NO);
            RD.SetParameterValue("billDate", objSbt.F_DATE.ToString("dd/MM/yyyy"));
            RD.SetParameterValue("F_SGSTAM0", objSbt.F_SGSTAM0);
            RD.SetParameterValue("F_TCSG5", objSbt.F_TCSG5);
            RD.SetParameterValue("F_TCSG12", objSbt.F_TCSG12);
            RD.SetParameterValue("F_TCSG18", objSbt.F_TCSG18);
            RD.SetParameterValue("F_TCSG28", objSbt.F_TCSG28);
            RD.SetParameterValue("F_IGSTAM5", objSbt.F_IGSTAM5);
            RD.SetParameterValue("F_IGSTAM12", objSbt.F_IGSTAM12);
            RD.SetParameterValue("F_IGSTAM18", objSbt.F_IGSTAM18);
            RD.SetParameterValue("F_IGSTAM28", objSbt.F_IGSTAM28);
            RD.SetParameterValue("F_CGST5", objSbt.F_CGST5);
            RD.SetParameterValue("F_SGST5", objSbt.F_SGST5);
            RD.SetParameterValue("F_CGST12", objSbt.F_CGST12);
            RD.SetParameterValue("F_SGST12", objSbt.F_SGST12);
            RD.SetParameterValue("F_CGST18", objSbt.F_CGST18);
            RD.SetParameterValue("F_SGST18", objSbt.F_SGST18);
            RD.SetParameterValue("F_CGST28", objSbt.F_CGST28);
            RD.SetParameterValue("F_SGST28", objSbt.F_SGST28);
            RD.SetParameterValue("F_IGST5", objSbt.F_IGST5);
            RD.SetParameterValue("F_IGST12", objSbt.F_IGST12);
            RD.SetParameterValue("F_IGST18", objSbt.F_IGST18);
            RD.SetParameterValue("F_IGST28", objSbt.F_IGST28);
            RD.SetParameterValue("BIL_TOT_AM", objSbt.BIL_TOT_AM);
            // The round-off amount stored on the bill is passed through unchanged.
            RD.SetParameterValue("F_ROUND", objSbt.F_ROUND);
            RD.SetParameterValue("AmtInWord", "Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM));

            // True for every bill type except whole-sale local and distribution local.
            RD.SetParameterValue("IsIgst", IsIgst);

            FieldObject fObj;
            // The same colour rules apply here: an empty string keeps the report default, and text
            // is parsed as a signed ARGB integer.
            if (objSPS.FIRM_NAME_CLR != "")
            {
                fObj = (FieldObject)RD.ReportDefinition.ReportObjects["TaxInvoice1"];
                fObj.Color = Color.FromArgb(Convert.ToInt32(objSPS.FIRM_NAME_CLR));
            }

            // Both product-name fields must exist in rptSale101 as field objects.
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME1"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME2"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;

            if (objSPS.BORDER_CLR != "")
            {
                BoxObject boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
                boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
            }

            if (IsPrint)
            {
                // As in the default method, zero copies become one and all copies go out in one
                // collated job.
                RD.PrintToPrinter(noOfCopy == 0 ? 1 : noOfCopy, true, 0, 0);
                return RD;
            }
            else
            {
                return RD;
            }
        }

        /// <summary>
        /// Builds the rptSale103_QuanoLio layout, switching to its IGST variant for whole-sale IGST
        /// bills. It adds footers, copy labels, an item count and a total quantity in litres or
        /// kilograms. It sets A4 portrait and prints each copy separately, each with its own label.
        /// </summary>
        internal static ReportDocument printBillPure103(int SBT_ID, bool IsPrint, int noOfCopy, int styleNo)
        {
            // Starts false and is set true only for F_BILLTYPE_WHOLE_SALE_IGST, which is also the
            // only case that swaps the report.
            bool IsIgst = false;
            // The local report is created up front; an IGST bill replaces it with a new instance
            // before anything is bound.
            ReportDocument RD = new GstBilling.Rpt.Entry.rptSale103_QuanoLio();
            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS objSPS = new DbClass.SPS();
            DbClass.SBTEXT objSbtExt = new DbClass.SBTEXT();
            DbClass.SBT objSbt = new DbClass.SBT();

            objSPS.ST_NO = styleNo;
            objSPS.GetSPSDetailBy_ST_NO();

            objSbtExt.SBT_ID = SBT_ID;
            var IsSbtExits = objSbtExt.IsSbtExits();
            if (IsSbtExits)
            {
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
            {
                IsIgst = true;
                // From here on, RD refers to the IGST report, so it must define the same tables,
                // parameters and objects as the local one.
                RD = new GstBilling.Rpt.Entry.rptSale103_QuanoLio_Igst();
            }

            System.Data.DataTable dtSpt = new System.Data.DataTable();
            objSPT.SBT_ID = objSbt.ID;
            dtSpt = objSPT.SelectAllSPT_by_SbtId();

            // Binds the item table after the layout has been chosen, so the data goes to the
            // instance that will actually be printed.
            RD.Database.Tables["dtSpt"].SetDataSource(dtSpt);

            //Image.
            System.Data.DataTable dtImg1 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable();
            dtImg1.Rows[0]["IMG"] = objSPS.IMG;
            RD.Database.Tables["dtImg"].SetDataSource(dtImg1);

            //Firm Detail.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            RD.SetParameterValue("firmName", GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            // Unlike the default layout, this address has no PIN, for example "A, C".
            RD.SetParameterValue("firmAdr", GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY);
            RD.SetParameterValue("firmDlNo", GstBilling.MemoryTable.clsBnameMemory.N_DLNO1 + ", " + GstBilling.MemoryTable.clsBnameMemory.N_DLNO2);
            RD.SetParameterValue("firmMobile", GstBilling.MemoryTable.clsBnameMemory.N_MOBILE);
            RD.SetParameterValue("firmGstin", GstBilling.MemoryTable.clsBnameMemory.N_GSTIN);
            RD.SetParameterValue("firmEmail", GstBilling.MemoryTable.clsBnameMemory.N_EMAIL);
            RD.SetParameterValue("firmJurid", "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.");
            RD.SetParameterValue("firmBankDetail", objSPS.BNK_DET.ToString());
            RD.SetParameterValue("stokiest1", objSPS.HEAD1);
            RD.SetParameterValue("stokiest2", objSPS.HEAD2);
            // The seven footer lines come straight from the style settings.
            RD.SetParameterValue("FOOTER_1", objSPS.FOOT1);
            RD.SetParameterValue("FOOTER_2", objSPS.FOOT2);
            RD.SetParameterValue("FOOTER_3", objSPS.FOOT3);
            RD.SetParameterValue("FOOTER_4", objSPS.FOOT4);
            RD.SetParameterValue("FOOTER_5", objSPS.FOOT5);
            RD.SetParameterValue("FOOTER_6", objSPS.FOOT6);
            RD.SetParameterValue("FOOTER_7", objSPS.FOOT7);
            // BNK_DET is passed twice: once as text through ToString for "firmBankDetail", and
            // here as the raw value.
            RD.SetParameterValue("BNK_DET", objSPS.BNK_DET);

            //Party.
            GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            RD.SetParameterValue("partyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("partyAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("partyCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY + "-" + GstBilling.MemoryTable.clsAmsMemory.A_PIN);
            RD.SetParameterValue("partyMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("partyState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            // The party parameters here leave out the DL numbers and add the PIN to the city line.
            RD.SetParameterValue("partyGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);

            //ShipTo.
            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // Ship-to details are read only when an extension record names a ship-to account.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.SHIP_TO_ID);
                RD.SetParameterValue("shipPartyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
                RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
                RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            }
            else
            {
                // No lookup is done here, so these values are the party's, still in clsAmsMemory
                // from the party lookup above.
                RD.SetParameterValue("shipPartyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
                RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
                RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            }


            //Tranport
            if (IsSbtExits && objSbtExt.TRNSPORTER_ID != 0)
            {
                // The transporter lookup comes after the ship block and overwrites clsAmsMemory;
                // nothing later in this method reads the account fields.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.TRNSPORTER_ID);
                RD.SetParameterValue("transportName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                // packSummry is set to an empty string on both branches.
                RD.SetParameterValue("packSummry", "");
            }
            else
            {
                RD.SetParameterValue("transportName", "");
                RD.SetParameterValue("packSummry", "");
            }
            //Bill Detail.
            if (objSbt.CASH_CRDT == GstBilling.AppClass.clsSbtEntryMember.CASH_CRDT_CASH)
            {
                RD.SetParameterValue("CACR", "CASH");
            }
            else
            {
                RD.SetParameterValue("CACR", "CREDIT");
            }

            if (objSbt.BIL_TAXABL == GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                // This layout adds a "GST " prefix to both captions.
                RD.SetParameterValue("TaxInvoice", "GST Sale Invoice");
            }
            else
            {
                RD.SetParameterValue("TaxInvoice", "GST Tax Invoice");
            }

            RD.SetParameterValue("billNo", objSbt.BILL_NO);
            RD.SetParameterValue("billDate", objSbt.F_DATE.ToString("dd/MM/yyyy"));
            RD.SetParameterValue("F_SGSTAM0", objSbt.F_SGSTAM0);
            RD.SetParameterValue("F_TCSG5", objSbt.F_TCSG5);
            RD.SetParameterValue("F_TCSG12", objSbt.F_TCSG12);
            RD.SetParameterValue("F_TCSG18", objSbt.F_TCSG18);
            RD.SetParameterValue("F_TCSG28", objSbt.F_TCSG28);
            RD.SetParameterValue("F_IGSTAM5", objSbt.F_IGSTAM5);
            RD.SetParameterValue("F_IGSTAM12", objSbt.F_IGSTAM12);
            RD.SetParameterValue("F_IGSTAM18", objSbt.F_IGSTAM18);
            RD.SetParameterValue("F_IGSTAM28", objSbt.F_IGSTAM28);
            RD.SetParameterValue("F_CGST5", objSbt.F_CGST5);
            RD.SetParameterValue("F_SGST5", objSbt.F_SGST5);
            RD.SetParameterValue("F_CGST12", objSbt.F_CGST12);
            RD.SetParameterValue("F_SGST12", objSbt.F_SGST12);
            RD.SetParameterValue("F_CGST18", objSbt.F_CGST18);
            RD.SetParameterValue("F_SGST18", objSbt.F_SGST18);
            RD.SetParameterValue("F_CGST28", objSbt.F_CGST28);
            RD.SetParameterValue("F_SGST28", objSbt.F_SGST28);
            RD.SetParameterValue("F_IGST5", objSbt.F_IGST5);
            RD.SetParameterValue("F_IGST12", objSbt.F_IGST12);
            RD.SetParameterValue("F_IGST18", objSbt.F_IGST18);
            RD.SetParameterValue("F_IGST28", objSbt.F_IGST28);
            // Adds the four CGST slabs together; for example 10 + 20 + 30 + 40 gives 100.
            decimal totCgst = objSbt.F_CGST5 + objSbt.F_CGST12 + objSbt.F_CGST18 + objSbt.F_CGST28;
            RD.SetParameterValue("totCgst", totCgst);
            // totSgst receives the same CGST total, so the report prints equal CGST and SGST
            // totals.
            RD.SetParameterValue("totSgst", totCgst);
            RD.SetParameterValue("BIL_TOT_AM", objSbt.BIL_TOT_AM);
            RD.SetParameterValue("F_ROUND", objSbt.F_ROUND);
            // The amount in words here ends with " Only.".
            RD.SetParameterValue("AmtInWord", "Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM) + " Only.");
            RD.SetParameterValue("IsIgst", IsIgst);
            // The item count is the number of rows in the bound table.
            RD.SetParameterValue("ITEM_COUNT", dtSpt.Rows.Count);

            // Gives the label for the view-only case. noOfCopy 1, 2 and 3 map to original,
            // transport and office copy, and any other value leaves copyOfInv unset at this point.
            // When printing, the loop below sets the label for each copy.
            if(noOfCopy == 1)
            {
                RD.SetParameterValue("copyOfInv", "ORIGINAL COPY");
            }
            else if (noOfCopy == 2)
            {
                RD.SetParameterValue("copyOfInv", "TRANSPORT COPY");
            }
            else if (noOfCopy == 3)
            {
                RD.SetParameterValue("copyOfInv", "OFFICE COPY");
            }
            

            // The short financial year for the bill date is followed by "/".
            RD.SetParameterValue("billYear", GstBilling.AppClass.clsDate.GetFinancialYearShort(objSbt.F_DATE) + "/");
            // Adds up item quantity times pack size. Val reads the leading number of the packing
            // text, and the unit decides the scale. For example, "500 ML" with quantity 4 adds 4 ×
            // 500 / 1000 = 2.0, and "1 KG" with quantity 3 adds 3.0.
            double totLeterKg = 0;
            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                // DBNull.ToString returns an empty string, so a missing packing, like a null one,
                // ends up as "" and the row is skipped.
                string packing = dtSpt.Rows[i]["P_PACKING"] == null ? "" : dtSpt.Rows[i]["P_PACKING"].ToString();
                packing = packing.ToUpper();
                if (packing != "")
                {
                    // ML is tested first because "ML" also contains "L"; checking in the other
                    // order would count millilitres as litres. Packing text with none of ML, KG, L
                    // or W, such as "10 PCS", adds nothing.
                    if (packing.Contains("ML"))
                    {
                        totLeterKg += Convert.ToDouble(dtSpt.Rows[i]["S_QNT"]) * Microsoft.VisualBasic.Conversion.Val(packing) / 1000;
                    }
                    else if (packing.Contains("KG") || packing.Contains("L")||packing.Contains("W"))
                    {
                        totLeterKg += Convert.ToDouble(dtSpt.Rows[i]["S_QNT"]) * Microsoft.VisualBasic.Conversion.Val(packing);
                    }
                }
            }
            // Formatted to two decimals, for example 5.0 prints as "5.00 Liters/KG".
            RD.SetParameterValue("leterAndKg", totLeterKg.ToString("0.00") + " Liters/KG");

            FieldObject fObj;
            if (objSPS.FIRM_NAME_CLR != "")
            {
                fObj = (FieldObject)RD.ReportDefinition.ReportObjects["TaxInvoice1"];
                fObj.Color = Color.FromArgb(Convert.ToInt32(objSPS.FIRM_NAME_CLR));
            }

            // This layout adjusts only PNAME1.
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME1"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;
            if (objSPS.BORDER_CLR != "")
            {
                // Box4 must be a box object in whichever of the two reports was chosen.
                BoxObject boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
                boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
            }
            // Paper size and orientation are set on the report before printing, so each printed
            // copy uses them.
            RD.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
            RD.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            if (IsPrint)
            {
                // Prints noOfCopy separate jobs of one copy each, changing the label before each.
                // For example, 3 copies print ORIGINAL, TRANSPORT and OFFICE. A fourth or later
                // copy keeps the OFFICE label from the previous pass. With zero, the loop does not
                // run, so nothing is printed.
                for (int i = 1; i <=noOfCopy; i++)
                {
                    if (i == 1)
                    {
                        RD.SetParameterValue("copyOfInv", "ORIGINAL COPY");
                    }
                    else if (i == 2)
                    {
                        RD.SetParameterValue("copyOfInv", "TRANSPORT COPY");
                    }
                    else if (i == 3)
                    {
                        RD.SetParameterValue("copyOfInv", "OFFICE COPY");
                    }

                    // Each pass prints one copy, covering all pages (page range 0, 0).
                    RD.PrintToPrinter(1, true, 0, 0);
                }
                
                // Returns the report still holding the label of the last printed copy.
                return RD;
            }
            else
            {
                return RD;
            }
        }

        /// <summary>
        /// Builds the rptSale104 layout with the style found by getStyleNo. It adds a salt column
        /// to the items and fills PO, RC, vendor, bank guarantee, dispatch and other details from
        /// the extension record.
        /// </summary>
        internal static ReportDocument printBillPure104(int SBT_ID, bool IsPrint, int noOfCopy)
        {
            // Cleared for the two local bill types and sent as the "IsIgst" parameter.
            bool IsIgst = true;
            ReportDocument RD = null;
            DbClass.SALT objSALT = new DbClass.SALT();
            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS objSPS = new DbClass.SPS();
            DbClass.SBTEXT objSbtExt = new DbClass.SBTEXT();
            DbClass.SBT objSbt = new DbClass.SBT();

            objSPS.ST_NO = getStyleNo(SBT_ID);
            // The style is loaded first; the image, bank details, colours and can-grow flag below
            // depend on it.
            objSPS.GetSPSDetailBy_ST_NO();

            objSbtExt.SBT_ID = SBT_ID;
            var IsSbtExits = objSbtExt.IsSbtExits();
            if (IsSbtExits)
            {
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
            {
                IsIgst = false;
            }

            System.Data.DataTable dtSpt = new System.Data.DataTable();


            objSPT.SBT_ID = objSbt.ID;
            // The item table must include a SALT_ID column; the loop reads it and it is removed
            // afterwards.
            dtSpt = objSPT.SelectAllSPT_by_SbtId();
            // P_NAME is made writable and widened to 500 characters, as in the default method,
            // though this method does not change it.
            dtSpt.Columns["P_NAME"].ReadOnly = false;
            dtSpt.Columns["P_NAME"].MaxLength = 500;
            // Adds a 100-character SALT text column to the item table; a salt name longer than
            // that would make the assignment below throw.
            dtSpt.Columns.Add("SALT", typeof(string));
            dtSpt.Columns["SALT"].MaxLength = 100;

            // Fills SALT for every row. objSALT is reused, so each row with a salt triggers one
            // lookup that overwrites the previous one.
            for (int j = 0; j < dtSpt.Rows.Count; j++)
            {
                System.Data.DataRow dr = dtSpt.Rows[j];
                // Items without a salt get an empty string instead of DBNull, so the report column
                // always holds text.
                if (dr["SALT_ID"] != DBNull.Value)
                {
                    objSALT.ID = Convert.ToInt32(dr["SALT_ID"]);
                    objSALT.GetSALTDetailByID();
                    dr["SALT"] = objSALT.F_SALT;
                }
                else
                {
                    dr["SALT"] = "";
                }
            }

            // SALT_ID is removed only after the loop has finished reading it. The bound table then
            // has the SPT columns minus SALT_ID plus SALT.
            dtSpt.Columns.Remove("SALT_ID");

            // The report is created only after the table has been reshaped, and the table is bound
            // straight away.
            RD = new GstBilling.Rpt.Entry.rptSale104();
            RD.Database.Tables["dtSpt"].SetDataSource(dtSpt);

            //Image.
            System.Data.DataTable dtImg1 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable();
            dtImg1.Rows[0]["IMG"] = objSPS.IMG;
            RD.Database.Tables["dtImg"].SetDataSource(dtImg1);

            //Firm Detail.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            RD.SetParameterValue("firmName", GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            RD.SetParameterValue("firmAdr", GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY + "-" + GstBilling.MemoryTable.clsBnameMemory.N_PIN);
            RD.SetParameterValue("firmDlNo", GstBilling.MemoryTable.clsBnameMemory.N_DLNO1 + ", " + GstBilling.MemoryTable.clsBnameMemory.N_DLNO2);
            RD.SetParameterValue("firmMobile", GstBilling.MemoryTable.clsBnameMemory.N_MOBILE);
            RD.SetParameterValue("firmGstin", GstBilling.MemoryTable.clsBnameMemory.N_GSTIN);
            RD.SetParameterValue("firmFss", GstBilling.MemoryTable.clsBnameMemory.N_FSSAI);
            RD.SetParameterValue("firmEmail", GstBilling.MemoryTable.clsBnameMemory.N_EMAIL);
            RD.SetParameterValue("firmJurid", "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.");
            RD.SetParameterValue("firmBankDetail", objSPS.BNK_DET.ToString());
            RD.SetParameterValue("stokiest1", objSPS.HEAD1);
            RD.SetParameterValue("stokiest2", objSPS.HEAD2);

            //Transporter.
            if (IsSbtExits && objSbtExt.TRNSPORTER_ID != 0)
            {
                // The transporter name is read before the party lookup replaces clsAmsMemory.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.TRNSPORTER_ID);
                RD.SetParameterValue("transporterName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            }
            else
            {
                RD.SetParameterValue("transporterName", "");
            }

            //Party.
            GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            RD.SetParameterValue("partyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("partyAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("partyCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY);
            RD.SetParameterValue("partyMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("partyState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("partyGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);

            // These extension fields are read whether or not IsSbtExits is true, unlike the
            // transporter and ship-to checks.
            RD.SetParameterValue("partyPoNo", objSbtExt.PO_NO);
            RD.SetParameterValue("partyPoDate", objSbtExt.PO_DT.ToString("dd/MM/yyyy"));
            RD.SetParameterValue("RcNumber", objSbtExt.RCNO);
            // RCDT is nullable; a missing date prints as an empty string instead of failing on
            // .Value.
            if (objSbtExt.RCDT != null)
            {
                RD.SetParameterValue("RcDate", objSbtExt.RCDT.Value.ToString("dd/MM/yyyy"));
            }
            else
            {
                RD.SetParameterValue("RcDate", "");
            }

            RD.SetParameterValue("VenderId", objSbtExt.VENDER_ID);
            RD.SetParameterValue("ProductType", objSbtExt.PRD_TYP);
            RD.SetParameterValue("BankGuaranteeDetails", objSbtExt.BNK_GRNT_DET);
            RD.SetParameterValue("DispatchDetails", objSbtExt.DISPATCH_DET);
            RD.SetParameterValue("OtherDetails", objSbtExt.OTHER_DET);

            // The same short financial year as "billYear" in other layouts, here without the
            // trailing "/".
            RD.SetParameterValue("financeYear", GstBilling.AppClass.clsDate.GetFinancialYearShort(objSbt.F_DATE));
            // No account lookup has happened since the party was loaded, so these DL numbers are
            // still the party's.
            RD.SetParameterValue("partyDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);

            //ShipTo.
            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // The ship-to account replaces the party in clsAmsMemory, or the party is reloaded
                // when there is none; all ship fields follow from this.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.SHIP_TO_ID);
            }
            else
            {
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            }
            RD.SetParameterValue("shipName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("shipCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY);
            RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("shipState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            RD.SetParameterValue("shipDlNo", GstBilling.MemoryTable.clsAmsMemory.A_DL_NO + ", " + GstBilling.MemoryTable.clsAmsMemory.A_DL_NO2);

            //Bill Detail.

            if (objSbt.BIL_TAXABL == GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                // Same caption rule as the default layout, with no GST prefix.
                RD.SetParameterValue("TaxInvoice", "Sale Invoice");
            }
            else
            {
                RD.SetParameterValue("TaxInvoice", "Tax Invoice");
            }

            RD.SetParameterValue("billNo", objSbt.BILL_NO);
            RD.SetParameterValue("billDate", objSbt.F_DATE.ToString("dd/MM/yyyy"));
            RD.SetParameterValue("F_SGSTAM0", objSbt.F_SGSTAM0);
            RD.SetParameterValue("F_TCSG5", objSbt.F_TCSG5);
            RD.SetParameterValue("F_TCSG12", objSbt.F_TCSG12);
            RD.SetParameterValue("F_TCSG18", objSbt.F_TCSG18);
            RD.SetParameterValue("F_TCSG28", objSbt.F_TCSG28);
            RD.SetParameterValue("F_IGSTAM5", objSbt.F_IGSTAM5);
            RD.SetParameterValue("F_IGSTAM12", objSbt.F_IGSTAM12);
            RD.SetParameterValue("F_IGSTAM18", objSbt.F_IGSTAM18);
            RD.SetParameterValue("F_IGSTAM28", objSbt.F_IGSTAM28);
            RD.SetParameterValue("F_CGST5", objSbt.F_CGST5);
            RD.SetParameterValue("F_SGST5", objSbt.F_SGST5);
            RD.SetParameterValue("F_CGST12", objSbt.F_CGST12);
            RD.SetParameterValue("F_SGST12", objSbt.F_SGST12);
            RD.SetParameterValue("F_CGST18", objSbt.F_CGST18);
            RD.SetParameterValue("F_SGST18", objSbt.F_SGST18);
            RD.SetParameterValue("F_CGST28", objSbt.F_CGST28);
            RD.SetParameterValue("F_SGST28", objSbt.F_SGST28);
            RD.SetParameterValue("F_IGST5", objSbt.F_IGST5);
            RD.SetParameterValue("F_IGST12", objSbt.F_IGST12);
            RD.SetParameterValue("F_IGST18", objSbt.F_IGST18);
            RD.SetParameterValue("F_IGST28", objSbt.F_IGST28);
            RD.SetParameterValue("BIL_TOT_AM", objSbt.BIL_TOT_AM);
            RD.SetParameterValue("F_ROUND", objSbt.F_ROUND);
            RD.SetParameterValue("AmtInWord", "Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM));

            // True for every bill type except whole-sale local and distribution local.
            RD.SetParameterValue("IsIgst", IsIgst);

            FieldObject fObj;
            if (objSPS.FIRM_NAME_CLR != "")
            {
                fObj = (FieldObject)RD.ReportDefinition.ReportObjects["TaxInvoice1"];
                fObj.Color = Color.FromArgb(Convert.ToInt32(objSPS.FIRM_NAME_CLR));
            }

            // rptSale104 must have both PNAME1 and PNAME2 as field objects.
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME1"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME2"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;

            if (objSPS.BORDER_CLR != "")
            {
                BoxObject boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
                boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
            }
            // IsLastPage is set to false here, as in the default layout.
            RD.SetParameterValue("IsLastPage", false);

            if (IsPrint)
            {
                // Zero copies become one, printed in a single collated job.
                RD.PrintToPrinter(noOfCopy == 0 ? 1 : noOfCopy, true, 0, 0);
                return RD;
            }
            else
            {
                return RD;
            }
        }

        /// <summary>
        /// Builds the 105, 106 or 107 layouts; styleNo chooses the report, and only 105 has a
        /// separate IGST report. It adds a QR table for 107, a vehicle number, CGST and IGST
        /// totals, and a due date and other id for 106. It prints per copy on A4 portrait like
        /// printBillPure103.
        /// </summary>
        internal static ReportDocument printBillPure105(int SBT_ID, bool IsPrint, int noOfCopy, int styleNo)
        {
            bool IsIgst = false;

            // A plain ReportDocument is created first; it is replaced only when styleNo is 105,
            // 106 or 107.
            ReportDocument RD = new ReportDocument();
            DbClass.PMS objPMS = new DbClass.PMS();
            DbClass.SPT objSPT = new DbClass.SPT();
            DbClass.AMS objAMS = new DbClass.AMS();
            DbClass.SPS objSPS = new DbClass.SPS();
            DbClass.SBTEXT objSbtExt = new DbClass.SBTEXT();
            DbClass.SBT objSbt = new DbClass.SBT();

            objSPS.ST_NO = styleNo;
            objSPS.GetSPSDetailBy_ST_NO();

            objSbtExt.SBT_ID = SBT_ID;
            var IsSbtExits = objSbtExt.IsSbtExits();
            if (IsSbtExits)
            {
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            // For whole-sale IGST bills only style 105 switches to an IGST report; 106 and 107 use
            // the same report on both branches, with IsIgst as the only difference.
            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
            {
                IsIgst = true;
                if (styleNo == 105)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale105_Electric_Igst();
                }
                else if(styleNo == 106)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale106_Welbenor();
                }
                else if (styleNo == 107)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale107_Electric();
                }
            }
            else
            {
                if (styleNo == 105)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale105_Electric();
                }
                else if (styleNo == 106)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale106_Welbenor();
                }
                else if (styleNo == 107)
                {
                    RD = new GstBilling.Rpt.Entry.rptSale107_Electric();
                }
            }

            System.Data.DataTable dtSpt = new System.Data.DataTable();
            objSPT.SBT_ID = objSbt.ID;
            dtSpt = objSPT.SelectAllSPT_by_SbtId();

            // The item table is bound to whichever report the style picked.
            RD.Database.Tables["dtSpt"].SetDataSource(dtSpt);

            //Image.
            System.Data.DataTable dtImg1 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable();
            dtImg1.Rows[0]["IMG"] = objSPS.IMG;
            RD.Database.Tables["dtImg"].SetDataSource(dtImg1);

            // Only the style 107 report gets the "dtQr" table, filled from the style's QR value in
            // row 0 of a blank QR table.
            if (styleNo == 107)
            {
                //Qr
                System.Data.DataTable dtImg2 = GstBilling.AppClass.clsDataTableWork.getBlankImgTable_Qr();
                dtImg2.Rows[0]["QR"] = objSPS.QR;
                RD.Database.Tables["dtQr"].SetDataSource(dtImg2);
            }


            //Firm Detail.
            GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            RD.SetParameterValue("firmName", GstBilling.MemoryTable.clsBnameMemory.N_NAME);
            // The firm address has no PIN here, for example "A, C".
            RD.SetParameterValue("firmAdr", GstBilling.MemoryTable.clsBnameMemory.N_ADD + ", " + GstBilling.MemoryTable.clsBnameMemory.N_CITY);
            RD.SetParameterValue("firmDlNo", GstBilling.MemoryTable.clsBnameMemory.N_DLNO1 + ", " + GstBilling.MemoryTable.clsBnameMemory.N_DLNO2);
            RD.SetParameterValue("firmMobile", GstBilling.MemoryTable.clsBnameMemory.N_MOBILE);
            RD.SetParameterValue("firmGstin", GstBilling.MemoryTable.clsBnameMemory.N_GSTIN);
            RD.SetParameterValue("firmEmail", GstBilling.MemoryTable.clsBnameMemory.N_EMAIL);
            RD.SetParameterValue("firmJurid", "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.");
            RD.SetParameterValue("firmBankDetail", objSPS.BNK_DET.ToString());
            RD.SetParameterValue("stokiest1", objSPS.HEAD1);
            RD.SetParameterValue("stokiest2", objSPS.HEAD2);
            RD.SetParameterValue("FOOTER_1", objSPS.FOOT1);
            RD.SetParameterValue("FOOTER_2", objSPS.FOOT2);
            RD.SetParameterValue("FOOTER_3", objSPS.FOOT3);
            RD.SetParameterValue("FOOTER_4", objSPS.FOOT4);
            RD.SetParameterValue("FOOTER_5", objSPS.FOOT5);
            RD.SetParameterValue("FOOTER_6", objSPS.FOOT6);
            RD.SetParameterValue("FOOTER_7", objSPS.FOOT7);
            RD.SetParameterValue("BNK_DET", objSPS.BNK_DET);

            //Party.
            GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
            RD.SetParameterValue("partyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
            RD.SetParameterValue("partyAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
            RD.SetParameterValue("partyCity", GstBilling.MemoryTable.clsAmsMemory.A_CITY + "-" + GstBilling.MemoryTable.clsAmsMemory.A_PIN);
            RD.SetParameterValue("partyMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
            RD.SetParameterValue("partyState", GstBilling.AppClass.clsStaticMember.getStateNameById(GstBilling.MemoryTable.clsAmsMemory.STATE_CD));
            RD.SetParameterValue("partyGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);

            //ShipTo.
            if (IsSbtExits && objSbtExt.SHIP_TO_ID != 0)
            {
                // This overwrites the party in clsAmsMemory only when a ship-to account exists.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.SHIP_TO_ID);
                RD.SetParameterValue("shipPartyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
                RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
                RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            }
            else
            {
                // No lookup here, so the ship fields repeat the party's details.
                RD.SetParameterValue("shipPartyName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("shipAdr", GstBilling.MemoryTable.clsAmsMemory.A_ADR);
                RD.SetParameterValue("shipMobile", GstBilling.MemoryTable.clsAmsMemory.A_MOBILE);
                RD.SetParameterValue("shipGstin", GstBilling.MemoryTable.clsAmsMemory.A_GSTIN);
            }


            //Tranport
            if (IsSbtExits && objSbtExt.TRNSPORTER_ID != 0)
            {
                // The transporter lookup replaces whichever account clsAmsMemory held before; the
                // due date and other id for style 106 below read from it.
                GstBilling.MemoryTable.clsAmsMemory.getDetailById(objSbtExt.TRNSPORTER_ID);
                RD.SetParameterValue("transportName", GstBilling.MemoryTable.clsAmsMemory.A_NAME);
                RD.SetParameterValue("packSummry", "");
            }
            else
            {
                RD.SetParameterValue("transportName", "");
                RD.SetParameterValue("packSummry", "");
            }

            // The vehicle number comes from the extension record, or is empty when the bill has
            // none.
            if (IsSbtExits)
            {
                RD.SetParameterValue("vehicalNumber", objSbtExt.VEHICLE_NO);
            }
            else
            {
                RD.SetParameterValue("vehicalNumber", "");
            }

            //Bill Detail.
            if (objSbt.CASH_CRDT == GstBilling.AppClass.clsSbtEntryMember.CASH_CRDT_CASH)
            {
                // Only CASH_CRDT_CASH prints "CASH"; anything else prints "CREDIT".
                RD.SetParameterValue("CACR", "CASH");
            }
            else
            {
                RD.SetParameterValue("CACR", "CREDIT");
            }

            if (objSbt.BIL_TAXABL == GstBilling.AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV)
            {
                RD.SetParameterValue("TaxInvoice", "GST Sale Invoice");
            }
            else
            {
                RD.SetParameterValue("TaxInvoice", "GST Tax Invoice");
            }

            RD.SetParameterValue("billNo", objSbt.BILL_NO);
            RD.SetParameterValue("billDate", objSbt.F_DATE.ToString("dd/MM/yyyy"));
            RD.SetParameterValue("F_SGSTAM0", objSbt.F_SGSTAM0);
            RD.SetParameterValue("F_TCSG5", objSbt.F_TCSG5);
            RD.SetParameterValue("F_TCSG12", objSbt.F_TCSG12);
            RD.SetParameterValue("F_TCSG18", objSbt.F_TCSG18);
            RD.SetParameterValue("F_TCSG28", objSbt.F_TCSG28);
            RD.SetParameterValue("F_IGSTAM5", objSbt.F_IGSTAM5);
            RD.SetParameterValue("F_IGSTAM12", objSbt.F_IGSTAM12);
            RD.SetParameterValue("F_IGSTAM18", objSbt.F_IGSTAM18);
            RD.SetParameterValue("F_IGSTAM28", objSbt.F_IGSTAM28);
            RD.SetParameterValue("F_CGST5", objSbt.F_CGST5);
            RD.SetParameterValue("F_SGST5", objSbt.F_SGST5);
            RD.SetParameterValue("F_CGST12", objSbt.F_CGST12);
            RD.SetParameterValue("F_SGST12", objSbt.F_SGST12);
            RD.SetParameterValue("F_CGST18", objSbt.F_CGST18);
            RD.SetParameterValue("F_SGST18", objSbt.F_SGST18);
            RD.SetParameterValue("F_CGST28", objSbt.F_CGST28);
            RD.SetParameterValue("F_SGST28", objSbt.F_SGST28);
            RD.SetParameterValue("F_IGST5", objSbt.F_IGST5);
            RD.SetParameterValue("F_IGST12", objSbt.F_IGST12);
            RD.SetParameterValue("F_IGST18", objSbt.F_IGST18);
            RD.SetParameterValue("F_IGST28", objSbt.F_IGST28);
            // Each total adds its four slabs; for example IGST of 10 + 0 + 5 + 0 gives 15.
            decimal totCgst = objSbt.F_CGST5 + objSbt.F_CGST12 + objSbt.F_CGST18 + objSbt.F_CGST28;
            decimal totIgst = objSbt.F_IGST5 + objSbt.F_IGST12 + objSbt.F_IGST18 + objSbt.F_IGST28;
            RD.SetParameterValue("totCgst", totCgst);
            // totSgst receives the CGST total, so the two printed totals are equal.
            RD.SetParameterValue("totSgst", totCgst);
            RD.SetParameterValue("totIgst", totIgst);
            RD.SetParameterValue("BIL_TOT_AM", objSbt.BIL_TOT_AM);
            RD.SetParameterValue("F_ROUND", objSbt.F_ROUND);
            RD.SetParameterValue("AmtInWord", "Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objSbt.BIL_TOT_AM) + " Only.");
            RD.SetParameterValue("IsIgst", IsIgst);
            // The item count is the number of rows bound to "dtSpt".
            RD.SetParameterValue("ITEM_COUNT", dtSpt.Rows.Count);

            // Same view-only label rule as printBillPure103: 1, 2 and 3 map to labels, and other
            // values leave copyOfInv unset here.
            if (noOfCopy == 1)
            {
                RD.SetParameterValue("copyOfInv", "ORIGINAL COPY");
            }
            else if (noOfCopy == 2)
            {
                RD.SetParameterValue("copyOfInv", "TRANSPORT COPY");
            }
            else if (noOfCopy == 3)
            {
                RD.SetParameterValue("copyOfInv", "OFFICE COPY");
            }

            // The short financial year is followed by "/".
            RD.SetParameterValue("billYear", GstBilling.AppClass.clsDate.GetFinancialYearShort(objSbt.F_DATE) + "/");

            if (styleNo == 106)
            {
                // Credit bills get a due date of the bill date plus A_DUEDT days; for example 30
                // days after the bill date, formatted dd/MMM/yyyy. clsAmsMemory holds the
                // transporter if one was loaded, otherwise the ship-to account if any, otherwise
                // the party.
                if (objSbt.CASH_CRDT == GstBilling.AppClass.clsSbtEntryMember.CASH_CRDT_CREDIT)
                {
                    string dueDate = objSbt.F_DATE.AddDays(GstBilling.MemoryTable.clsAmsMemory.A_DUEDT).ToString("dd/MMM/yyyy");
                    RD.SetParameterValue("dueDate", dueDate);
                }
                else
                {
                    RD.SetParameterValue("dueDate", "");
                }

                // A null A_OTHRID prints as an empty string; it is read from the same last-loaded
                // account as the due date.
                RD.SetParameterValue("otherId", GstBilling.MemoryTable.clsAmsMemory.A_OTHRID == null ? "" : GstBilling.MemoryTable.clsAmsMemory.A_OTHRID);

            }

            // Same litre/kilogram total as printBillPure103: Val takes the leading number of the
            // packing text, ML is divided by 1000, KG, L or W are taken as they are, and other
            // units add nothing.
            double totLeterKg = 0;
            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                string packing = dtSpt.Rows[i]["P_PACKING"] == null ? "" : dtSpt.Rows[i]["P_PACKING"].ToString();
                packing = packing.ToUpper();
                if (packing != "")
                {
                    // ML is tested before L, since "ML" also contains "L".
                    if (packing.Contains("ML"))
                    {
                        totLeterKg += Convert.ToDouble(dtSpt.Rows[i]["S_QNT"]) * Microsoft.VisualBasic.Conversion.Val(packing) / 1000;
                    }
                    else if (packing.Contains("KG") || packing.Contains("L") || packing.Contains("W"))
                    {
                        totLeterKg += Convert.ToDouble(dtSpt.Rows[i]["S_QNT"]) * Microsoft.VisualBasic.Conversion.Val(packing);
                    }
                }
            }
            // Formatted to two decimals, for example "2.00 Liters/KG".
            RD.SetParameterValue("leterAndKg", totLeterKg.ToString("0.00") + " Liters/KG");

            FieldObject fObj;
            if (objSPS.FIRM_NAME_CLR != "")
            {
                fObj = (FieldObject)RD.ReportDefinition.ReportObjects["TaxInvoice1"];
                fObj.Color = Color.FromArgb(Convert.ToInt32(objSPS.FIRM_NAME_CLR));
            }

            // Only PNAME1 is adjusted, and it must exist in the chosen report.
            fObj = (FieldObject)RD.ReportDefinition.ReportObjects["PNAME1"];
            fObj.ObjectFormat.EnableCanGrow = objSPS.IS_PRDNAME_MULTIL;
            if (objSPS.BORDER_CLR != "")
            {
                BoxObject boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
                boxObj = (BoxObject)RD.ReportDefinition.ReportObjects["Box4"];
                boxObj.FillColor = Color.FromArgb(Convert.ToInt32(objSPS.BORDER_CLR));
            }
            // Paper settings are applied before printing so each copy uses them.
            RD.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
            RD.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            if (IsPrint)
            {
                // One print job per copy, each with its own label. Copies past the third keep the
                // OFFICE label, and zero copies print nothing.
                for (int i = 1; i <= noOfCopy; i++)
                {
                    if (i == 1)
                    {
                        RD.SetParameterValue("copyOfInv", "ORIGINAL COPY");
                    }
                    else if (i == 2)
                    {
                        RD.SetParameterValue("copyOfInv", "TRANSPORT COPY");
                    }
                    else if (i == 3)
                    {
                        RD.SetParameterValue("copyOfInv", "OFFICE COPY");
                    }
                    RD.PrintToPrinter(1, true, 0, 0);
                }
                // The returned report still has the label of the last printed copy.
                return RD;
            }
            else
            {
                return RD;
            }
        }

        /// <summary>
        /// Loads the bill again and returns the style configured for its branch and bill-type
        /// family: whole-sale, distribution or retail, each covering its local and IGST types. Any
        /// other bill type returns 0.
        /// </summary>
        internal static int getStyleNo(int SBT_ID)
        {
            DbClass.SBT objSbt = new DbClass.SBT();
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            // 0 is returned when no branch below matches the bill type.
            int styleNo = 0;
            if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
            {
                // The whole-sale style is looked up by the bill's branch id.
                styleNo = GstBilling.AppClass.clsStaticMember.getWholeSalePrintStyle(objSbt.BNAME_ID);
            }
            else if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST)
            {
                styleNo = GstBilling.AppClass.clsStaticMember.getDistributionSalePrintStyle(objSbt.BNAME_ID);
            }
            else if (objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL || objSbt.F_BILLTYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
            {
                styleNo = GstBilling.AppClass.clsStaticMember.getRetailSalePrintStyle(objSbt.BNAME_ID);
            }

            // printBillPure and printBillPure104 feed this value straight into the style lookup.
            return styleNo;
        }
    }
}
