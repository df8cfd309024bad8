/*
 * Keeps one row of the PRINTER settings table in public fields and moves it to and from SQL Server
 * over one connection held by the instance. Callers fill the fields and call SavePRINTER to insert
 * a row or ModifyPRINTER to update the row with the same ID. Or they set BNAME_ID and M_ID and
 * call GetPRINTERDetailByBnameId to copy the matching row into the fields. SelectAllPrinter and
 * SelectAllPrinterByMid return rows as a DataTable. Each method opens and closes the connection
 * itself, and on an exception shows it in a message box and returns a zero count or an empty table
 * instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class PRINTER
    {
        /// <summary>
        /// Taken from clsConMgr.GetConnecion when the object is built and used by every method.
        /// Each method opens it before executing and closes it afterwards, so calls on one instance
        /// must not overlap: SqlConnection.Open throws if the connection is already open.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Key of the row. It is used only in ModifyPRINTER's WHERE clause and is filled by
        /// GetPRINTERDetailByBnameId. SavePRINTER leaves it out of the INSERT column list and does
        /// not read the new key back, so after an insert this field still holds its old value.
        /// </summary>
        public int ID;
        /// <summary>
        /// Together with M_ID, this is the filter GetPRINTERDetailByBnameId uses to pick the row to
        /// load. The loader casts the column straight to int.
        /// </summary>
        public Nullable<int> BNAME_ID;
        public string F_HEAD;
        public string F_WKHOLI;
        public string F_GOBILL;
        public string F_UPST;
        public string F_DISTRT;
        public string F_EXUP;
        public int F_PD1;
        public string F_CONSIG;
        public string F_EXUPBL1;
        public string F_GPPER;
        public string F_CASBL;
        public string F_CASTX;
        public string F_CREBL;
        public string F_CRETX;
        public decimal F_ROUND;
        public int F_BILSTL;
        public int F_RETSTL1;
        public string F_CTRADE;
        public string F_SINVST;
        public string F_CTAX;
        public string F_CRNOTE;
        public string F_CDIS;
        public string F_STATE;
        public string F_IMPO;
        public string F_CDEAL;
        public string F_CHSINV;
        public string F_EXP;
        public string F_CHPINV;
        public string F_VDEAL;
        public string F_VDISC;
        public string F_VTRMRP;
        public string F_CONBSE;
        public string F_VTNOTN;
        /// <summary>
        /// These three char fields are written as one-character strings and read back as the first
        /// character of the column's text.
        /// </summary>
        public char F_RETWHO;
        public char F_RETBSER;
        public char F_PRINTER;
        /// <summary>
        /// Scopes rows: SelectAllPrinterByMid filters on it, and GetPRINTERDetailByBnameId filters
        /// on it together with BNAME_ID. It must be set before either of those calls.
        /// </summary>
        public int M_ID;
        /// <summary>
        /// When the column is NULL, the loader copies F_BILSTL into this field. That works only
        /// because F_BILSTL is assigned earlier in the same read.
        /// </summary>
        public int F_BILSTL_DIST;
        public string BIL_CNT;
        public string IS_CMPW_BSRL;
        public string IS_DIVW_BSRL;
        public decimal F_CBAMTCTRL;
        /// <summary>
        /// These eight code strings are sent as SQL NULL when null. When the column is NULL, the
        /// loader gives them the defaults W, X, Y, Z for the F_PS group and S, T, U, V for the
        /// F_OUTW group, in declaration order.
        /// </summary>
        public string F_PS_B2C_C;
        public string F_PS_B2C_R;
        public string F_PS_B2B_C;
        public string F_PS_B2B_R;
        public string F_OUTW_B2C_C;
        public string F_OUTW_B2C_R;
        public string F_OUTW_B2B_C;
        public string F_OUTW_B2B_R;

        /// <summary>
        /// Both save methods write 0 as 4, and the loader turns NULL into 4. So a stored value can
        /// never be 0 through this class: 0 saves as 4, while 7 saves as 7.
        /// </summary>
        public int F_TURNOVER_PRV_YR;
        /// <summary>
        /// Follows the same rule as the field above, with 50 as the default: 0 or NULL becomes 50.
        /// </summary>
        public int F_PRD_CNT_SRCH_LST;
        //--------Print
        public string IS_COLOR;
        /// <summary>
        /// When the column is NULL, the loader sets this to false. Likewise IS_COLOR becomes "NO",
        /// QNT_POINT 1 and AMT_POINT 2.
        /// </summary>
        public bool IS_CESS;
        public int QNT_POINT;
        public int AMT_POINT;
        /// <summary>
        /// A .NET date format string. The loader defaults it to "dd/MM/yyyy", which is two-digit
        /// day, two-digit month and four-digit year.
        /// </summary>
        public string DATE_FORMT;

        /// <summary>
        /// When the column is NULL, the loader sets these bool flags to false and PDF_SIZE to 12.
        /// </summary>
        public bool IS_MINUS_STK;
        public bool IS_EXCESS_PAY;
        public bool IS_EXCESS_REC;
        public bool NARR_DRCR;
        public int PDF_SIZE;
        public bool IS_MINUS_SALE_DIS;

        /// <summary>
        /// The loader turns a NULL into the string "NO" for each of these text flags. That also
        /// applies to IS_USR_WISE_LOGIN, IS_PUR_OTH_SRVR, IS_RET_IN_STRIP, IS_EINV and IS_EWB
        /// below.
        /// </summary>
        public string IS_SHIP_GST_PURCHASE;
        public string IS_SHIP_GST_SALE;

        public string IS_USR_WISE_LOGIN;
        public string IS_PUR_OTH_SRVR;
        /// <summary>
        /// Null is saved as SQL NULL, and a NULL column is loaded back as null rather than as a
        /// default number.
        /// </summary>
        public Nullable<int> AMS_ID_VIJB_RET;

        public string IS_RET_IN_STRIP;

        public string IS_EINV;
        public string IS_EWB;

        /// <summary>
        /// Inserts the fields as a new row and returns ExecuteNonQuery's affected-row count, which
        /// is 1 when the insert succeeds and 0 when it fails before executing. The success message
        /// box appears only after the insert has run without an exception.
        /// </summary>
        internal int SavePRINTER()
        {
            int i = 0;
            try
            {
                // The column list and the VALUES list follow the same order. The parameters below
                // are added in a different order, which works because SqlClient binds named
                // parameters by name, not by position.
                SqlCommand cmd = new SqlCommand("INSERT INTO PRINTER(IS_EINV,IS_EWB,IS_RET_IN_STRIP,IS_PUR_OTH_SRVR,AMS_ID_VIJB_RET,IS_USR_WISE_LOGIN,IS_SHIP_GST_PURCHASE,IS_SHIP_GST_SALE,IS_MINUS_SALE_DIS,PDF_SIZE,IS_MINUS_STK,IS_EXCESS_PAY,IS_EXCESS_REC,NARR_DRCR,QNT_POINT,AMT_POINT,DATE_FORMT,IS_CESS,IS_COLOR,F_TURNOVER_PRV_YR,F_PRD_CNT_SRCH_LST,F_PS_B2C_C,F_PS_B2C_R,F_PS_B2B_C,F_PS_B2B_R,F_OUTW_B2C_C,F_OUTW_B2C_R,F_OUTW_B2B_C,F_OUTW_B2B_R,F_CBAMTCTRL,IS_CMPW_BSRL,IS_DIVW_BSRL,BIL_CNT,F_BILSTL_DIST,M_ID,BNAME_ID,F_HEAD,F_WKHOLI,F_GOBILL,F_UPST,F_DISTRT,F_EXUP,F_PD1,F_CONSIG,F_EXUPBL1,F_GPPER,F_CASBL,F_CASTX,F_CREBL,F_CRETX,F_ROUND,F_BILSTL,F_RETSTL1,F_CTRADE,F_SINVST,F_CTAX,F_CRNOTE,F_CDIS,F_STATE,F_IMPO,F_CDEAL,F_CHSINV,F_EXP,F_CHPINV,F_VDEAL,F_VDISC,F_VTRMRP,F_CONBSE,F_VTNOTN,F_RETWHO,F_RETBSER,F_PRINTER) VALUES(@IS_EINV,@IS_EWB,@IS_RET_IN_STRIP,@IS_PUR_OTH_SRVR,@AMS_ID_VIJB_RET,@IS_USR_WISE_LOGIN,@IS_SHIP_GST_PURCHASE,@IS_SHIP_GST_SALE,@IS_MINUS_SALE_DIS,@PDF_SIZE,@IS_MINUS_STK,@IS_EXCESS_PAY,@IS_EXCESS_REC,@NARR_DRCR,@QNT_POINT,@AMT_POINT,@DATE_FORMT,@IS_CESS,@IS_COLOR,@F_TURNOVER_PRV_YR,@F_PRD_CNT_SRCH_LST,@F_PS_B2C_C,@F_PS_B2C_R,@F_PS_B2B_C,@F_PS_B2B_R,@F_OUTW_B2C_C,@F_OUTW_B2C_R,@F_OUTW_B2B_C,@F_OUTW_B2B_R,@F_CBAMTCTRL,@IS_CMPW_BSRL,@IS_DIVW_BSRL,@BIL_CNT,@F_BILSTL_DIST,@M_ID,@BNAME_ID,@F_HEAD,@F_WKHOLI,@F_GOBILL,@F_UPST,@F_DISTRT,@F_EXUP,@F_PD1,@F_CONSIG,@F_EXUPBL1,@F_GPPER,@F_CASBL,@F_CASTX,@F_CREBL,@F_CRETX,@F_ROUND,@F_BILSTL,@F_RETSTL1,@F_CTRADE,@F_SINVST,@F_CTAX,@F_CRNOTE,@F_CDIS,@F_STATE,@F_IMPO,@F_CDEAL,@F_CHSINV,@F_EXP,@F_CHPINV,@F_VDEAL,@F_VDISC,@F_VTRMRP,@F_CONBSE,@F_VTNOTN,@F_RETWHO,@F_RETBSER,@F_PRINTER)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_HEAD", F_HEAD);
                cmd.Parameters.AddWithValue("@F_WKHOLI", F_WKHOLI);
                cmd.Parameters.AddWithValue("@F_GOBILL", F_GOBILL);
                cmd.Parameters.AddWithValue("@F_UPST", F_UPST);
                cmd.Parameters.AddWithValue("@F_DISTRT", F_DISTRT);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP);
                cmd.Parameters.AddWithValue("@F_PD1", F_PD1);
                cmd.Parameters.AddWithValue("@F_CONSIG", F_CONSIG);
                cmd.Parameters.AddWithValue("@F_EXUPBL1", F_EXUPBL1);
                cmd.Parameters.AddWithValue("@F_GPPER", F_GPPER);
                cmd.Parameters.AddWithValue("@F_CASBL", F_CASBL);
                cmd.Parameters.AddWithValue("@F_CASTX", F_CASTX);
                cmd.Parameters.AddWithValue("@F_CREBL", F_CREBL);
                cmd.Parameters.AddWithValue("@F_CRETX", F_CRETX);
                cmd.Parameters.AddWithValue("@F_ROUND", F_ROUND);
                cmd.Parameters.AddWithValue("@F_BILSTL", F_BILSTL);
                cmd.Parameters.AddWithValue("@F_RETSTL1", F_RETSTL1);
                cmd.Parameters.AddWithValue("@F_CTRADE", F_CTRADE);
                cmd.Parameters.AddWithValue("@F_SINVST", F_SINVST);
                cmd.Parameters.AddWithValue("@F_CTAX", F_CTAX);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CDIS", F_CDIS);
                cmd.Parameters.AddWithValue("@F_STATE", F_STATE);
                cmd.Parameters.AddWithValue("@F_IMPO", F_IMPO);
                cmd.Parameters.AddWithValue("@F_CDEAL", F_CDEAL);
                cmd.Parameters.AddWithValue("@F_CHSINV", F_CHSINV);
                cmd.Parameters.AddWithValue("@F_EXP", F_EXP);
                cmd.Parameters.AddWithValue("@F_CHPINV", F_CHPINV);
                cmd.Parameters.AddWithValue("@F_VDEAL", F_VDEAL);
                cmd.Parameters.AddWithValue("@F_VDISC", F_VDISC);
                cmd.Parameters.AddWithValue("@F_VTRMRP", F_VTRMRP);
                cmd.Parameters.AddWithValue("@F_CONBSE", F_CONBSE);
                cmd.Parameters.AddWithValue("@F_VTNOTN", F_VTNOTN);
                // char.ToString gives a one-character string, matching how the loader reads the
                // value back with [0].
                cmd.Parameters.AddWithValue("@F_RETWHO", F_RETWHO.ToString());
                cmd.Parameters.AddWithValue("@F_RETBSER", F_RETBSER.ToString());
                cmd.Parameters.AddWithValue("@F_PRINTER", F_PRINTER.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_BILSTL_DIST", F_BILSTL_DIST);
                cmd.Parameters.AddWithValue("@BIL_CNT", BIL_CNT);
                cmd.Parameters.AddWithValue("@IS_CMPW_BSRL", IS_CMPW_BSRL);
                cmd.Parameters.AddWithValue("@IS_DIVW_BSRL", IS_DIVW_BSRL);
                cmd.Parameters.AddWithValue("@F_CBAMTCTRL", F_CBAMTCTRL);
                // A null string becomes DBNull.Value so the column is written as SQL NULL. The
                // (object) cast gives both branches of the conditional one common type.
                cmd.Parameters.AddWithValue("@F_PS_B2C_C", F_PS_B2C_C==null?(object)DBNull.Value:F_PS_B2C_C);
                cmd.Parameters.AddWithValue("@F_PS_B2C_R", F_PS_B2C_R == null ? (object)DBNull.Value : F_PS_B2C_R);
                cmd.Parameters.AddWithValue("@F_PS_B2B_C", F_PS_B2B_C == null ? (object)DBNull.Value : F_PS_B2B_C);
                cmd.Parameters.AddWithValue("@F_PS_B2B_R", F_PS_B2B_R == null ? (object)DBNull.Value : F_PS_B2B_R);
                cmd.Parameters.AddWithValue("@F_OUTW_B2C_C", F_OUTW_B2C_C == null ? (object)DBNull.Value : F_OUTW_B2C_C);
                cmd.Parameters.AddWithValue("@F_OUTW_B2C_R", F_OUTW_B2C_R == null ? (object)DBNull.Value : F_OUTW_B2C_R);
                cmd.Parameters.AddWithValue("@F_OUTW_B2B_C", F_OUTW_B2B_C == null ? (object)DBNull.Value : F_OUTW_B2B_C);
                cmd.Parameters.AddWithValue("@F_OUTW_B2B_R", F_OUTW_B2B_R == null ? (object)DBNull.Value : F_OUTW_B2B_R);
                // Zero is swapped for the default before sending: 0 becomes 4 here and 50 on the
                // next line. ModifyPRINTER repeats the same rule.
                cmd.Parameters.AddWithValue("@F_TURNOVER_PRV_YR", F_TURNOVER_PRV_YR == 0 ? 4 : F_TURNOVER_PRV_YR);
                cmd.Parameters.AddWithValue("@F_PRD_CNT_SRCH_LST", F_PRD_CNT_SRCH_LST == 0 ? 50 : F_PRD_CNT_SRCH_LST);
                cmd.Parameters.AddWithValue("@IS_COLOR",IS_COLOR);
                cmd.Parameters.AddWithValue("@IS_CESS", IS_CESS);
                cmd.Parameters.AddWithValue("@QNT_POINT", QNT_POINT);
                cmd.Parameters.AddWithValue("@AMT_POINT", AMT_POINT);
                cmd.Parameters.AddWithValue("@DATE_FORMT", DATE_FORMT);

                cmd.Parameters.AddWithValue("@IS_MINUS_STK", IS_MINUS_STK);
                cmd.Parameters.AddWithValue("@IS_EXCESS_PAY", IS_EXCESS_PAY);
                cmd.Parameters.AddWithValue("@IS_EXCESS_REC", IS_EXCESS_REC);
                cmd.Parameters.AddWithValue("@NARR_DRCR", NARR_DRCR);
                cmd.Parameters.AddWithValue("@PDF_SIZE", PDF_SIZE);
                cmd.Parameters.AddWithValue("@IS_MINUS_SALE_DIS", IS_MINUS_SALE_DIS);
                cmd.Parameters.AddWithValue("@IS_SHIP_GST_PURCHASE", IS_SHIP_GST_PURCHASE);
                cmd.Parameters.AddWithValue("@IS_SHIP_GST_SALE", IS_SHIP_GST_SALE);
                cmd.Parameters.AddWithValue("@IS_USR_WISE_LOGIN", IS_USR_WISE_LOGIN);
                cmd.Parameters.AddWithValue("@IS_PUR_OTH_SRVR", IS_PUR_OTH_SRVR);
                // A nullable int that has no value compares equal to null, so it is sent as
                // DBNull.Value. Otherwise the boxed int is sent.
                cmd.Parameters.AddWithValue("@AMS_ID_VIJB_RET", AMS_ID_VIJB_RET==null?(object)DBNull.Value:AMS_ID_VIJB_RET);
                cmd.Parameters.AddWithValue("@IS_RET_IN_STRIP", IS_RET_IN_STRIP);
                cmd.Parameters.AddWithValue("@IS_EINV", IS_EINV);
                cmd.Parameters.AddWithValue("@IS_EWB", IS_EWB);
                // The connection is opened only after every parameter is added, so an exception
                // while building the command happens before Open. The catch still calls Close,
                // which does nothing on a closed connection.
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Setting Saved Successfully.", "Printer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Runs for any exception from Open, ExecuteNonQuery or earlier. If the insert
                // never ran, i stays 0, and the caller gets that value after the error box.
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return (i);
        }
        /// <summary>
        /// Overwrites every stored column of the row whose ID matches the ID field and returns the
        /// affected-row count. That count is 0 when no row has that ID or when an exception occurs.
        /// Unlike SavePRINTER it shows no success message. The usual sequence is
        /// GetPRINTERDetailByBnameId, then changing fields, then this call, so ID already holds the
        /// loaded key.
        /// </summary>
        internal int ModifyPRINTER()
        {
            int i = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PRINTER SET IS_EINV=@IS_EINV,IS_EWB=@IS_EWB,IS_RET_IN_STRIP=@IS_RET_IN_STRIP,IS_PUR_OTH_SRVR=@IS_PUR_OTH_SRVR, AMS_ID_VIJB_RET=@AMS_ID_VIJB_RET,IS_USR_WISE_LOGIN=@IS_USR_WISE_LOGIN,IS_SHIP_GST_PURCHASE=@IS_SHIP_GST_PURCHASE,IS_SHIP_GST_SALE=@IS_SHIP_GST_SALE,IS_MINUS_SALE_DIS=@IS_MINUS_SALE_DIS,PDF_SIZE=@PDF_SIZE,IS_MINUS_STK=@IS_MINUS_STK,IS_EXCESS_PAY=@IS_EXCESS_PAY,IS_EXCESS_REC=@IS_EXCESS_REC,NARR_DRCR=@NARR_DRCR,QNT_POINT=@QNT_POINT,AMT_POINT=@AMT_POINT,DATE_FORMT=@DATE_FORMT,IS_CESS=@IS_CESS,IS_COLOR=@IS_COLOR,F_TURNOVER_PRV_YR=@F_TURNOVER_PRV_YR,F_PRD_CNT_SRCH_LST=@F_PRD_CNT_SRCH_LST,F_PS_B2C_C=@F_PS_B2C_C,F_PS_B2C_R=@F_PS_B2C_R,F_PS_B2B_C=@F_PS_B2B_C,F_PS_B2B_R=@F_PS_B2B_R,F_OUTW_B2C_C=@F_OUTW_B2C_C,F_OUTW_B2C_R=@F_OUTW_B2C_R,F_OUTW_B2B_C=@F_OUTW_B2B_C,F_OUTW_B2B_R=@F_OUTW_B2B_R,F_CBAMTCTRL=@F_CBAMTCTRL,IS_CMPW_BSRL=@IS_CMPW_BSRL,IS_DIVW_BSRL=@IS_DIVW_BSRL,BIL_CNT=@BIL_CNT,F_BILSTL_DIST=@F_BILSTL_DIST,M_ID=@M_ID,BNAME_ID=@BNAME_ID,F_HEAD=@F_HEAD,F_WKHOLI=@F_WKHOLI,F_GOBILL=@F_GOBILL,F_UPST=@F_UPST,F_DISTRT=@F_DISTRT,F_EXUP=@F_EXUP,F_PD1=@F_PD1,F_CONSIG=@F_CONSIG,F_EXUPBL1=@F_EXUPBL1,F_GPPER=@F_GPPER,F_CASBL=@F_CASBL,F_CASTX=@F_CASTX,F_CREBL=@F_CREBL,F_CRETX=@F_CRETX,F_ROUND=@F_ROUND,F_BILSTL=@F_BILSTL,F_RETSTL1=@F_RETSTL1,F_CTRADE=@F_CTRADE,F_SINVST=@F_SINVST,F_CTAX=@F_CTAX,F_CRNOTE=@F_CRNOTE,F_CDIS=@F_CDIS,F_STATE=@F_STATE,F_IMPO=@F_IMPO,F_CDEAL=@F_CDEAL,F_CHSINV=@F_CHSINV,F_EXP=@F_EXP,F_CHPINV=@F_CHPINV,F_VDEAL=@F_VDEAL,F_VDISC=@F_VDISC,F_VTRMRP=@F_VTRMRP,F_CONBSE=@F_CONBSE,F_VTNOTN=@F_VTNOTN,F_RETWHO=@F_RETWHO,F_RETBSER=@F_RETBSER,F_PRINTER=@F_PRINTER WHERE ID=@ID", con);
                // ID appears only in the WHERE clause and is never in the SET list, so the key
                // itself is not changed.
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_HEAD", F_HEAD);
                cmd.Parameters.AddWithValue("@F_WKHOLI", F_WKHOLI);
                cmd.Parameters.AddWithValue("@F_GOBILL", F_GOBILL);
                cmd.Parameters.AddWithValue("@F_UPST", F_UPST);
                cmd.Parameters.AddWithValue("@F_DISTRT", F_DISTRT);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP);
                cmd.Parameters.AddWithValue("@F_PD1", F_PD1);
                cmd.Parameters.AddWithValue("@F_CONSIG", F_CONSIG);
                cmd.Parameters.AddWithValue("@F_EXUPBL1", F_EXUPBL1);
                cmd.Parameters.AddWithValue("@F_GPPER", F_GPPER);
                cmd.Parameters.AddWithValue("@F_CASBL", F_CASBL);
                cmd.Parameters.AddWithValue("@F_CASTX", F_CASTX);
                cmd.Parameters.AddWithValue("@F_CREBL", F_CREBL);
                cmd.Parameters.AddWithValue("@F_CRETX", F_CRETX);
                cmd.Parameters.AddWithValue("@F_ROUND", F_ROUND);
                cmd.Parameters.AddWithValue("@F_BILSTL", F_BILSTL);
                cmd.Parameters.AddWithValue("@F_RETSTL1", F_RETSTL1);
                cmd.Parameters.AddWithValue("@F_CTRADE", F_CTRADE);
                cmd.Parameters.AddWithValue("@F_SINVST", F_SINVST);
                cmd.Parameters.AddWithValue("@F_CTAX", F_CTAX);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CDIS", F_CDIS);
                cmd.Parameters.AddWithValue("@F_STATE", F_STATE);
                cmd.Parameters.AddWithValue("@F_IMPO", F_IMPO);
                cmd.Parameters.AddWithValue("@F_CDEAL", F_CDEAL);
                cmd.Parameters.AddWithValue("@F_CHSINV", F_CHSINV);
                cmd.Parameters.AddWithValue("@F_EXP", F_EXP);
                cmd.Parameters.AddWithValue("@F_CHPINV", F_CHPINV);
                cmd.Parameters.AddWithValue("@F_VDEAL", F_VDEAL);
                cmd.Parameters.AddWithValue("@F_VDISC", F_VDISC);
                cmd.Parameters.AddWithValue("@F_VTRMRP", F_VTRMRP);
                cmd.Parameters.AddWithValue("@F_CONBSE", F_CONBSE);
                cmd.Parameters.AddWithValue("@F_VTNOTN", F_VTNOTN);
                cmd.Parameters.AddWithValue("@F_RETWHO", F_RETWHO.ToString());
                cmd.Parameters.AddWithValue("@F_RETBSER", F_RETBSER.ToString());
                cmd.Parameters.AddWithValue("@F_PRINTER", F_PRINTER.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_BILSTL_DIST", F_BILSTL_DIST);
                cmd.Parameters.AddWithValue("@BIL_CNT", BIL_CNT);
                cmd.Parameters.AddWithValue("@IS_CMPW_BSRL", IS_CMPW_BSRL);
                cmd.Parameters.AddWithValue("@IS_DIVW_BSRL", IS_DIVW_BSRL);
                cmd.Parameters.AddWithValue("@F_CBAMTCTRL", F_CBAMTCTRL);
                cmd.Parameters.AddWithValue("@F_PS_B2C_C", F_PS_B2C_C == null ? (object)DBNull.Value : F_PS_B2C_C);
                cmd.Parameters.AddWithValue("@F_PS_B2C_R", F_PS_B2C_R == null ? (object)DBNull.Value : F_PS_B2C_R);
                cmd.Parameters.AddWithValue("@F_PS_B2B_C", F_PS_B2B_C == null ? (object)DBNull.Value : F_PS_B2B_C);
                cmd.Parameters.AddWithValue("@F_PS_B2B_R", F_PS_B2B_R == null ? (object)DBNull.Value : F_PS_B2B_R);
                cmd.Parameters.AddWithValue("@F_OUTW_B2C_C", F_OUTW_B2C_C == null ? (object)DBNull.Value : F_OUTW_B2C_C);
                cmd.Parameters.AddWithValue("@F_OUTW_B2C_R", F_OUTW_B2C_R == null ? (object)DBNull.Value : F_OUTW_B2C_R);
                cmd.Parameters.AddWithValue("@F_OUTW_B2B_C", F_OUTW_B2B_C == null ? (object)DBNull.Value : F_OUTW_B2B_C);
                cmd.Parameters.AddWithValue("@F_OUTW_B2B_R", F_OUTW_B2B_R == null ? (object)DBNull.Value : F_OUTW_B2B_R);
                // Uses the same zero-to-default substitution as SavePRINTER, so an update cannot
                // store 0 in either column.
                cmd.Parameters.AddWithValue("@F_TURNOVER_PRV_YR", F_TURNOVER_PRV_YR == 0 ? 4 : F_TURNOVER_PRV_YR);
                cmd.Parameters.AddWithValue("@F_PRD_CNT_SRCH_LST", F_PRD_CNT_SRCH_LST == 0 ? 50 : F_PRD_CNT_SRCH_LST);
                cmd.Parameters.AddWithValue("@IS_COLOR", IS_COLOR);
                cmd.Parameters.AddWithValue("@IS_CESS", IS_CESS);
                cmd.Parameters.AddWithValue("@QNT_POINT", QNT_POINT);
                cmd.Parameters.AddWithValue("@AMT_POINT", AMT_POINT);
                cmd.Parameters.AddWithValue("@DATE_FORMT", DATE_FORMT);

                cmd.Parameters.AddWithValue("@IS_MINUS_STK", IS_MINUS_STK);
                cmd.Parameters.AddWithValue("@IS_EXCESS_PAY", IS_EXCESS_PAY);
                cmd.Parameters.AddWithValue("@IS_EXCESS_REC", IS_EXCESS_REC);
                cmd.Parameters.AddWithValue("@NARR_DRCR", NARR_DRCR);
                cmd.Parameters.AddWithValue("@PDF_SIZE", PDF_SIZE);
                cmd.Parameters.AddWithValue("@IS_MINUS_SALE_DIS", IS_MINUS_SALE_DIS);
                cmd.Parameters.AddWithValue("@IS_SHIP_GST_PURCHASE", IS_SHIP_GST_PURCHASE);
                cmd.Parameters.AddWithValue("@IS_SHIP_GST_SALE", IS_SHIP_GST_SALE);

                cmd.Parameters.AddWithValue("@IS_USR_WISE_LOGIN", IS_USR_WISE_LOGIN);
                cmd.Parameters.AddWithValue("@IS_PUR_OTH_SRVR", IS_PUR_OTH_SRVR);
                cmd.Parameters.AddWithValue("@AMS_ID_VIJB_RET", AMS_ID_VIJB_RET == null ? (object)DBNull.Value : AMS_ID_VIJB_RET);
                cmd.Parameters.AddWithValue("@IS_RET_IN_STRIP", IS_RET_IN_STRIP);
                cmd.Parameters.AddWithValue("@IS_EINV", IS_EINV);
                cmd.Parameters.AddWithValue("@IS_EWB", IS_EWB);
                // The same open, execute and close pattern as the insert. The catch below closes
                // the connection again if execution throws.
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());

            }
            return (i);
        }

        /// <summary>
        /// Returns every column of every row with no filter. The table is empty when the table has
        /// no rows and also when the query fails, because the exception is only displayed.
        /// </summary>
        internal DataTable SelectAllPrinter()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT *  FROM PRINTER ", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // DataTable.Load reads the whole result set from the reader before the connection
                // is closed on the next line.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());

            }
            return (dt);
        }

        /// <summary>
        /// Returns all rows whose M_ID equals the M_ID field, so that field must be set first. On
        /// error the table comes back empty, the same as when nothing matches.
        /// </summary>
        internal DataTable SelectAllPrinterByMid()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM PRINTER WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());

            }
            return (dt);
        }

        /// <summary>
        /// Fills the fields from the row matching the BNAME_ID and M_ID fields and returns nothing.
        /// If no row matches, Read returns false and the first column access throws. The catch then
        /// shows the error and every field keeps its previous value, so a caller cannot tell "not
        /// found" apart from a loaded row except through the message box.
        /// </summary>
        internal void GetPRINTERDetailByBnameId()
        {
            try
            {
                // The explicit column list fixes the ordinals 0 to 66 used below. Inserting or
                // reordering a column here shifts every later index and breaks the casts. Columns
                // after index 66 are read by name, so they do not depend on position.
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,F_HEAD,F_WKHOLI,F_GOBILL,F_UPST,F_DISTRT,F_EXUP,F_PD1,F_CONSIG,F_EXUPBL1,F_GPPER,F_CASBL,F_CASTX,F_CREBL,F_CRETX,F_ROUND,F_BILSTL,F_RETSTL1,F_CTRADE,F_SINVST,F_CTAX,F_CRNOTE,F_CDIS,F_STATE,F_IMPO,F_CDEAL,F_CHSINV,F_EXP,F_CHPINV,F_VDEAL,F_VDISC,F_VTRMRP,F_CONBSE,F_VTNOTN,F_RETWHO,F_RETBSER,F_PRINTER,M_ID,F_BILSTL_DIST,BIL_CNT,IS_CMPW_BSRL,IS_DIVW_BSRL,F_CBAMTCTRL,F_PS_B2C_C ,F_PS_B2C_R ,F_PS_B2B_C ,F_PS_B2B_R ,F_OUTW_B2C_C ,F_OUTW_B2C_R ,F_OUTW_B2B_C ,F_OUTW_B2B_R,F_TURNOVER_PRV_YR ,F_PRD_CNT_SRCH_LST,IS_COLOR,IS_CESS,QNT_POINT,AMT_POINT,DATE_FORMT,IS_MINUS_STK,IS_EXCESS_PAY,IS_EXCESS_REC,NARR_DRCR,PDF_SIZE,IS_MINUS_SALE_DIS,IS_SHIP_GST_PURCHASE,IS_SHIP_GST_SALE,IS_USR_WISE_LOGIN,IS_PUR_OTH_SRVR, AMS_ID_VIJB_RET,IS_RET_IN_STRIP,IS_EINV,IS_EWB  FROM PRINTER WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first matching row is read. Any further rows for the same BNAME_ID and
                // M_ID pair are ignored.
                dr.Read();
                // A direct cast needs a non-NULL value of exactly that CLR type. A NULL or a
                // differently typed column throws here. Fields assigned before the failing line
                // keep their new values, and later ones keep their old values.
                ID = (int)dr[0];
                BNAME_ID = (int)dr[1];
                F_HEAD = dr[2].ToString();
                F_WKHOLI = dr[3].ToString();
                F_GOBILL = dr[4].ToString();
                F_UPST = dr[5].ToString();
                F_DISTRT = dr[6].ToString();
                F_EXUP = dr[7].ToString();
                F_PD1 = (int)dr[8];
                F_CONSIG = dr[9].ToString();
                F_EXUPBL1 = dr[10].ToString();
                F_GPPER = dr[11].ToString();
                F_CASBL = dr[12].ToString();
                F_CASTX = dr[13].ToString();
                F_CREBL = dr[14].ToString();
                F_CRETX = dr[15].ToString();
                F_ROUND = (decimal)dr[16];
                F_BILSTL = (int)dr[17];
                F_RETSTL1 = (int)dr[18];
                F_CTRADE = dr[19].ToString();
                F_SINVST = dr[20].ToString();
                F_CTAX = dr[21].ToString();
                F_CRNOTE = dr[22].ToString();
                F_CDIS = dr[23].ToString();
                F_STATE = dr[24].ToString();
                F_IMPO = dr[25].ToString();
                F_CDEAL = dr[26].ToString();
                F_CHSINV = dr[27].ToString();
                F_EXP = dr[28].ToString();
                F_CHPINV = dr[29].ToString();
                F_VDEAL = dr[30].ToString();
                F_VDISC = dr[31].ToString();
                F_VTRMRP = dr[32].ToString();
                F_CONBSE = dr[33].ToString();
                F_VTNOTN = dr[34].ToString();
                // Takes the first character of the column's text. An empty or NULL column gives an
                // empty string, and indexing [0] on it throws.
                F_RETWHO = dr[35].ToString()[0];
                F_RETBSER = dr[36].ToString()[0];
                F_PRINTER = dr[37].ToString()[0];
                M_ID = (int)dr[38];
                // Example: with the column NULL and F_BILSTL just read as 5, this becomes 5. With
                // the column holding 3, it becomes 3.
                F_BILSTL_DIST =dr[39]==DBNull.Value?F_BILSTL:(int)dr[39];
                // From here on each column is checked for DBNull before casting, so a NULL gets
                // the default shown instead of throwing. The non-NULL branch still casts directly,
                // so the column type must match.
                BIL_CNT = dr[40] == DBNull.Value ? "NO" : (string)dr[40];
                IS_CMPW_BSRL = dr[41] == DBNull.Value ? "NO" : (string)dr[41];
                IS_DIVW_BSRL = dr[42] == DBNull.Value ? "NO" : (string)dr[42];
                F_CBAMTCTRL = dr[43] == DBNull.Value ? 0 : (decimal)dr[43];
                // These defaults are the same letters described at the F_PS and F_OUTW field
                // declarations.
                F_PS_B2C_C = dr[44] == DBNull.Value ? "W" : (string)dr[44];
                F_PS_B2C_R = dr[45] == DBNull.Value ? "X" : (string)dr[45];
                F_PS_B2B_C = dr[46] == DBNull.Value ? "Y" : (string)dr[46];
                F_PS_B2B_R = dr[47] == DBNull.Value ? "Z" : (string)dr[47];
                F_OUTW_B2C_C = dr[48] == DBNull.Value ? "S" : (string)dr[48];
                F_OUTW_B2C_R = dr[49] == DBNull.Value ? "T" : (string)dr[49];
                F_OUTW_B2B_C = dr[50] == DBNull.Value ? "U" : (string)dr[50];
                F_OUTW_B2B_R = dr[51] == DBNull.Value ? "V" : (string)dr[51];
                // Together with the save methods, this keeps the field from ever holding 0 through
                // a NULL column: NULL becomes 4 here and 50 on the next line.
                F_TURNOVER_PRV_YR = dr[52] == DBNull.Value ? 4 : (int)dr[52];
                F_PRD_CNT_SRCH_LST = dr[53] == DBNull.Value ? 50 : (int)dr[53];
                //------Print
                IS_COLOR = dr[54] == DBNull.Value ? "NO" : (string)dr[54];
                // The non-NULL branch casts to bool, so this expects a bit column. These NULL
                // checks are written with != and the default in the second branch, the reverse of
                // the lines above.
                IS_CESS = dr[55]!=DBNull.Value ? (bool)dr[55] : false;
                QNT_POINT = dr[56] == DBNull.Value ? 1 : (int)dr[56];
                AMT_POINT = dr[57] == DBNull.Value ? 2 : (int)dr[57];
                DATE_FORMT = dr[58] == DBNull.Value ? "dd/MM/yyyy" : (string)dr[58];

                IS_MINUS_STK = dr[59] != DBNull.Value ? (bool)dr[59] : false;
                IS_EXCESS_PAY = dr[60] != DBNull.Value ? (bool)dr[60] : false;
                IS_EXCESS_REC = dr[61] != DBNull.Value ? (bool)dr[61] : false;
                NARR_DRCR = dr[62] != DBNull.Value ? (bool)dr[62] : false;
                // NULL gives a size of 12. Otherwise the stored int is used as it is, with no
                // range check.
                PDF_SIZE = dr[63] == DBNull.Value ? 12 : (int)dr[63];
                IS_MINUS_SALE_DIS = dr[64] != DBNull.Value ? (bool)dr[64] : false;
                // ToString is used here instead of a cast, so a non-string column type is accepted
                // as long as it is not NULL.
                IS_SHIP_GST_PURCHASE = dr[65] == DBNull.Value ? "NO" : dr[65].ToString();
                IS_SHIP_GST_SALE = dr[66] == DBNull.Value ? "NO" : dr[66].ToString();
                // Reading by column name gives the same value as reading by ordinal. These last
                // columns do not depend on position in the SELECT list.
                IS_USR_WISE_LOGIN = dr["IS_USR_WISE_LOGIN"] == DBNull.Value ? "NO" : dr["IS_USR_WISE_LOGIN"].ToString();

                IS_PUR_OTH_SRVR = dr["IS_PUR_OTH_SRVR"] == DBNull.Value ? "NO" : dr["IS_PUR_OTH_SRVR"].ToString();
                // Convert.ToInt32 accepts any numeric column type, not only int. A NULL becomes
                // null, matching how the save methods write null.
                AMS_ID_VIJB_RET = dr["AMS_ID_VIJB_RET"] != DBNull.Value ? Convert.ToInt32(dr["AMS_ID_VIJB_RET"]) : (int?)null;
                IS_RET_IN_STRIP = dr["IS_RET_IN_STRIP"] == DBNull.Value ? "NO" : dr["IS_RET_IN_STRIP"].ToString();
                IS_EINV = dr["IS_EINV"] == DBNull.Value ? "NO" : dr["IS_EINV"].ToString();
                IS_EWB = dr["IS_EWB"] == DBNull.Value ? "NO" : dr["IS_EWB"].ToString();

                // Reached only after every column has been assigned. Closing the connection also
                // ends the open reader.
                con.Close();
            }
            catch (Exception e)
            {
                // Runs whether the failure came from a missing row, a NULL in a directly cast
                // column or the connection. The fields can be left partly updated at this point.
                con.Close();
                MessageBox.Show(e.ToString());

            }
        }
    }
}
