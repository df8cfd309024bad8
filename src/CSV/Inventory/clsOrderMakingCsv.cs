/*
 * Builds an order document as comma-separated text in which every line starts with a type letter:
 * H for header lines, then a T line and a C line for the columns, R for item rows and F for footer
 * lines. genrateCsv calls getDetails, which runs getHeader first, then AddColumns, then queries
 * the item rows, so the sections always come out in that order. getHeader loads the order onto the
 * shared objOrd, and getDetails later reads F_ORPART from that same object. Callers must set
 * BNAME_ID, ORD_NO and F_TYP before calling genrateCsv, because every query is keyed on them.
 */
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.CSV.Inventory
{
    class clsOrderMakingCsv
    {
        /// <summary>
        /// Shared by getHeader and getDetails; fields loaded onto it in getHeader are still present
        /// when getDetails reads F_ORPART.
        /// </summary>
        DbClass.ORD objOrd = new DbClass.ORD();
        internal int BNAME_ID;
        internal int ORD_NO;
        internal string F_TYP;
        /// <summary>
        /// Returns the whole document, built again on every call.
        /// </summary>
        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        //Add Columns
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            // The T line carries one code per column for the six columns, and the C line below it
            // gives their captions; both come right after the header lines.
            sb.AppendLine("T,N0,C,C,C,N2");

            sb.AppendLine("C,S.NO,PRODUCT NAME,PACKING,COMPANY,ORDER QUANTITY");
            return sb;
        }
        //Header Data
        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();
            objOrd.F_ORNO = ORD_NO;
            objOrd.F_TYP = F_TYP;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.M_ID = AppClass.clsStaticMember.M_ID;
            // Loads the order onto objOrd; this must run before F_ORNO, F_ORDATE and AMS_ID are
            // read below.
            objOrd.GetORDDetailByOrderNo();
            // A BNAME_ID of 0 means no single firm, so one "Multiple Firm" line replaces the
            // firm's name, address and GSTIN lines.
            if (BNAME_ID != 0)
            {
                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
                sb.AppendLine("H," + MemoryTable.clsBnameMemory.N_NAME);
                string ad = MemoryTable.clsBnameMemory.N_ADD + ", " + MemoryTable.clsBnameMemory.N_CITY;
                sb.AppendLine("H," + ad);
                string gst = "GSTIN : " + MemoryTable.clsBnameMemory.N_GSTIN + "  D.L.No." + MemoryTable.clsBnameMemory.N_DLNO1 + ", " + MemoryTable.clsBnameMemory.N_DLNO2;
                sb.AppendLine("H," + gst);
            }
            else
            {
                sb.AppendLine("H,Multiple Firm");
            }
            string orderFormString = "ORDER ";
            sb.AppendLine("H," + orderFormString);

            string order = "Order No. :" + objOrd.F_ORNO + " Date :" + objOrd.F_ORDATE.ToString("dd/MM/yyyy");
            sb.AppendLine("H," + order);
            DbClass.AMS objAMS = new DbClass.AMS();
            objAMS.ID = objOrd.AMS_ID;
            objAMS.GetAMSDetailByID();
            sb.AppendLine("H,To");
            sb.AppendLine("H," + objAMS.A_NAME);
            sb.AppendLine("H," + objAMS.A_ADR);
            sb.AppendLine("H," + objAMS.A_CITY + ", " + objAMS.A_CITY);
            sb.AppendLine("H," + objAMS.A_DIST + ", " + objAMS.A_PIN);
            sb.AppendLine("H,We would like to place an order as under. Please arrange to Despatch at the earliest.");
            return sb;
        }
        //Details
        private StringBuilder getDetails()
        {
            StringBuilder sbHeader = getHeader();
            StringBuilder sbColumns = AddColumns();
            StringBuilder sb = new StringBuilder();
            sb.Append(sbHeader.ToString());
            sb.Append(sbColumns.ToString());
            DataRow dr;
            string RowValue = "";
            objOrd.F_ORNO = ORD_NO;
            objOrd.BNAME_ID = BNAME_ID;
            objOrd.M_ID = AppClass.clsStaticMember.M_ID;
            objOrd.F_TYP = F_TYP;
            // Each row becomes an R line numbered from 1, so three rows give serial numbers 1, 2
            // and 3.
            DataTable dt = objOrd.SelectAllORD_ByOrderNO();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // A comma in a name, packing or company becomes a space, so the columns stay
                // aligned (the Excel converter splits every line at each comma).
                RowValue = (i + 1).ToString() + "," + dr["P_NAME"].ToString().Replace(",", " ") + "," + dr["P_PACKING"].ToString().Replace(",", " ") + "," + dr["F_MFD"].ToString().Replace(",", " ") + "," + dr["F_QTY"];
                sb.AppendLine( "R,"+RowValue);

            }
            // Only an F_ORPART of exactly 1 gives STRIP; every other value keeps BOX.
            string Part ="BOX";
             
            if (objOrd.F_ORPART  == 1)
            {
                Part = "STRIP";
            }

            sb.AppendLine("F,Quantity mentioned for 'Tablet Group' products are only in " + Part + " PACKING.");
           

            // The closing line names the firm returned by getFirmName for BNAME_ID.
            sb.AppendLine("F,For " + AppClass.clsStaticMember.getFirmName(BNAME_ID));
            return sb;
        }
    }
}
