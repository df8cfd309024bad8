/*
 * Copies a PPT row by F_RECSTO and a PMS row by ID, each only when its existence check finds no
 * match. Both methods set the shared static clsStaticMember.IS_PUR_OTH_SRVR to NO before the check
 * and to YES before reading and writing the row. Every data call between two changes is made with
 * the flag at the value just set. The class has no fields, so all state between calls lives in
 * that flag and in the objects each method creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.Retail
{
    class clsWholeToRetailCopy  
    {
        /// <summary>
        /// When the count for this F_RECSTO is 0, the row is loaded with the flag at YES and saved
        /// as a new PPT. The copy keeps the same values except PIT_ID, which is null, and P_QNT,
        /// F_QNT13 and F_BQNT13, which are 0.
        /// </summary>
        internal void copyPpt(int F_RECSTO)
        {
            clsStaticMember.IS_PUR_OTH_SRVR = "NO";
            PPT objPptChk = new PPT();
            objPptChk.F_RECSTO = F_RECSTO;
            // A count above zero means nothing is copied.
            if (objPptChk.getIdCoutByRecsto() == 0)
            {
                clsStaticMember.IS_PUR_OTH_SRVR = "YES";
                PPT objPpt = new PPT();
                objPpt.F_RECSTO = F_RECSTO;
                objPpt.GetPPTDetailBy_Recsto();

                // objPptChk, already holding F_RECSTO from the check, is reused as the object that
                // gets saved.
                objPptChk.M_ID = objPpt.M_ID;
                objPptChk.PIT_ID = null;
                objPptChk.AMS_ID = objPpt.AMS_ID;
                objPptChk.INVOICE_NO = objPpt.INVOICE_NO;
                objPptChk.PMS_ID = objPpt.PMS_ID;
                objPptChk.PUR_QNT = objPpt.PUR_QNT;
                objPptChk.S_NO = objPpt.S_NO;
                objPptChk.P_NAME = objPpt.P_NAME;
                objPptChk.P_PACKING = objPpt.P_PACKING;
                objPptChk.BAT_NO = objPpt.BAT_NO;
                // With P_QNT, F_QNT13 and F_BQNT13 all 0, the stock expression P_QNT - F_QNT13 +
                // F_BQNT13 used by the inventory report gives 0 for the copy.
                objPptChk.P_QNT = 0;
                objPptChk.F_QNT = objPpt.F_QNT;
                objPptChk.AMOUNT = objPpt.AMOUNT;
                objPptChk.F_DATE = objPpt.F_DATE;
                objPptChk.F_RECDT = objPpt.F_RECDT;
                objPptChk.F_CHALAN = objPpt.F_CHALAN;
                objPptChk.F_EXPDT = objPpt.F_EXPDT;
                objPptChk.F_MRP = objPpt.F_MRP;
                objPptChk.F_TRADE = objPpt.F_TRADE;
                objPptChk.F_STRATE = objPpt.F_STRATE;
                objPptChk.F_STTYPE = objPpt.F_STTYPE;
                objPptChk.F_SDEAL = objPpt.F_SDEAL;
                objPptChk.F_PDEAL = objPpt.F_PDEAL;
                objPptChk.F_CTRADE = objPpt.F_CTRADE;
                objPptChk.F_DISC_BEF = objPpt.F_DISC_BEF;
                objPptChk.F_DISC_AFT = objPpt.F_DISC_AFT;
                objPptChk.F_DISC_3 = objPpt.F_DISC_3;
                objPptChk.F_RECSTO = objPpt.F_RECSTO;
                objPptChk.F_WHATREP = objPpt.F_WHATREP;
                objPptChk.F_BOX = objPpt.F_BOX;
                objPptChk.F_CACR = objPpt.F_CACR;
                objPptChk.F_NORMAL = objPpt.F_NORMAL;
                objPptChk.F_RACKNO = objPpt.F_RACKNO;
                objPptChk.F_ORMFD = objPpt.F_ORMFD;
                objPptChk.F_MFD = objPpt.F_MFD;
                objPptChk.F_EXUP = objPpt.F_EXUP;
                objPptChk.F_REMARK = objPpt.F_REMARK;
                objPptChk.F_BOXRT = objPpt.F_BOXRT;
                objPptChk.F_CASERT = objPpt.F_CASERT;
                objPptChk.F_CASE = objPpt.F_CASE;
                objPptChk.F_QNT13 = 0;
                objPptChk.F_BQNT13 = 0;
                objPptChk.F_GQNT1 = objPpt.F_GQNT1;
                objPptChk.F_GQNT2 = objPpt.F_GQNT2;
                objPptChk.F_GQNT3 = objPpt.F_GQNT3;
                objPptChk.F_UNIT = objPpt.F_UNIT;
                objPptChk.F_CGSTRATE = objPpt.F_CGSTRATE;
                objPptChk.F_CGSTAMT = objPpt.F_CGSTAMT;
                objPptChk.F_CGST = objPpt.F_CGST;
                objPptChk.F_SGSTRATE = objPpt.F_SGSTRATE;
                objPptChk.F_SGSTAMT = objPpt.F_SGSTAMT;
                objPptChk.F_SGST = objPpt.F_SGST;
                objPptChk.F_IGSTRATE = objPpt.F_IGSTRATE;
                objPptChk.F_IGSTAMT = objPpt.F_IGSTAMT;
                objPptChk.F_IGST = objPpt.F_IGST;
                objPptChk.F_GSTAMT = objPpt.F_GSTAMT;
                objPptChk.F_HSN = objPpt.F_HSN;
                objPptChk.F_CESSAMT = objPpt.F_CESSAMT;
                objPptChk.F_CESSRATE = objPpt.F_CESSRATE;
                objPptChk.F_DIVISION = objPpt.F_DIVISION;
                objPptChk.F_MFDDT = objPpt.F_MFDDT;
                objPptChk.F_TOTCESS = objPpt.F_TOTCESS;
                objPptChk.SavePPT();


            }
            // The flag ends at YES whether or not a row was copied. copyPmsFromWtoR instead leaves
            // it at NO when the row already exists.
            clsStaticMember.IS_PUR_OTH_SRVR = "YES";
        }
        internal void copyPmsFromWtoR(int PMS_ID)
        {
            clsStaticMember.IS_PUR_OTH_SRVR = "NO";
            PMS objPms = new PMS();
            objPms.ID = PMS_ID;
            if (objPms.getIdById() == 0)
            {
                clsStaticMember.IS_PUR_OTH_SRVR = "YES";
                // getRowForWtoRCopy must return at least one row, because Rows[0] is read below
                // without a check.
                DataTable dt = objPms.getRowForWtoRCopy();
                StringBuilder SbInsert = new StringBuilder();
                // IDENTITY_INSERT is switched on so the INSERT can supply explicit values for
                // PMS's identity column, and it is switched off again at the end of the same
                // batch.
                SbInsert.Append("SET IDENTITY_INSERT [PMS] ON ; INSERT INTO PMS(");
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    SbInsert.Append(dt.Columns[i] + ",");
                }
                // Drops the trailing comma left by the column loop.
                SbInsert.Remove(SbInsert.Length - 1, 1);
                SbInsert.Append(") VALUES (");
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Every non-null value is written as a quoted string with its quotes doubled,
                    // e.g. 5 becomes '5' and Men's becomes 'Men''s'. DBNull becomes NULL.
                    if (dt.Rows[0][i] != DBNull.Value)
                        SbInsert.Append("'" + dt.Rows[0][i].ToString().Replace("'", "''") + "',");
                    else
                        SbInsert.Append("NULL,");
                }
                SbInsert.Remove(SbInsert.Length - 1, 1);
                SbInsert.Append("); SET IDENTITY_INSERT [PMS] OFF");
                // The batch runs on the connection returned by clsConMgr.GetConnecion.
                SqlConnection Con = clsConMgr.GetConnecion();
                clsQueryClassDynmicConn.ExcuteQuery(SbInsert.ToString(), Con);
            }
        }
    }
}
