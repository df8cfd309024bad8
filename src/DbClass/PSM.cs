/*
 * Maps one row of the PSM table to public string fields and runs insert, update, delete,
 * select-all, load-by-id and max-id commands on it. Every method uses the one SqlConnection taken
 * from clsConMgr when the object is created, opening it just before its command and closing it
 * afterwards. Update, delete and load-by-id all key on the ID field, so ID must be set first, for
 * example by getMaxId or from a SelectAllPSM row. Failures are caught, the connection is closed,
 * the exception text is shown in a message box, and the method returns its default.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

namespace GstBilling.DbClass
{
    public class PSM
    {
        /// <summary>
        /// Every method expects this connection closed on entry, since SqlConnection.Open throws on
        /// a connection that is already open.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Key of the row: ModifyPSM, DeletePSM and GetPSMDetailByID read it, getMaxId writes it,
        /// and SavePSM does not send it.
        /// </summary>
        public int ID;
        /// <summary>
        /// These string fields map one to one to the PSM columns of the same name, in the same
        /// order as the SQL column lists below.
        /// </summary>
        public string STK_CORR;
        public string CASH_REL;
        public string CHQ_REL;
        public string CS_BOOK;
        public string JN_BOOK;
        public string CS_PD_SUP;
        public string CHQ_ISS_SUP;
        public string CAN_BIL_RE;
        public string DB_RESTORE;
        public string CACR_PUR;
        public string ED_SAL_INV;
        public string SLF_BRK;
        public string SAL_RET_GDS;
        public string CN_ISSU;
        public string GDS_RET_SUP;
        public string GDS_TRF_DON;
        public string CN_ADJ_BIL;
        public string CN_OF_PUR_RET;
        public string TRNF_TO_BRNCH;
        public string DIR_DB_NOTE_PRTY;
        public string SUP_CN_ENTRY;
        public string REC_FRM_BRNCH;

        internal int SavePSM()
        {
            int retValue = 0;
            try
            {
                // ID is left out of the column list, so the new row's ID comes from the database,
                // not from the ID field.
                SqlCommand sCmd = new SqlCommand("INSERT INTO PSM(STK_CORR,CASH_REL,CHQ_REL,CS_BOOK,JN_BOOK,CS_PD_SUP,CHQ_ISS_SUP,CAN_BIL_RE,DB_RESTORE,CACR_PUR,ED_SAL_INV,SLF_BRK,SAL_RET_GDS,CN_ISSU,GDS_RET_SUP,GDS_TRF_DON,CN_ADJ_BIL,CN_OF_PUR_RET,TRNF_TO_BRNCH,DIR_DB_NOTE_PRTY,SUP_CN_ENTRY,REC_FRM_BRNCH) VALUES(@STK_CORR,@CASH_REL,@CHQ_REL,@CS_BOOK,@JN_BOOK,@CS_PD_SUP,@CHQ_ISS_SUP,@CAN_BIL_RE,@DB_RESTORE,@CACR_PUR,@ED_SAL_INV,@SLF_BRK,@SAL_RET_GDS,@CN_ISSU,@GDS_RET_SUP,@GDS_TRF_DON,@CN_ADJ_BIL,@CN_OF_PUR_RET,@TRNF_TO_BRNCH,@DIR_DB_NOTE_PRTY,@SUP_CN_ENTRY,@REC_FRM_BRNCH)", con);
                sCmd.Parameters.AddWithValue("@STK_CORR", STK_CORR);
                sCmd.Parameters.AddWithValue("@CASH_REL", CASH_REL);
                sCmd.Parameters.AddWithValue("@CHQ_REL", CHQ_REL);
                sCmd.Parameters.AddWithValue("@CS_BOOK", CS_BOOK);
                sCmd.Parameters.AddWithValue("@JN_BOOK", JN_BOOK);
                sCmd.Parameters.AddWithValue("@CS_PD_SUP", CS_PD_SUP);
                sCmd.Parameters.AddWithValue("@CHQ_ISS_SUP", CHQ_ISS_SUP);
                sCmd.Parameters.AddWithValue("@CAN_BIL_RE", CAN_BIL_RE);
                sCmd.Parameters.AddWithValue("@DB_RESTORE", DB_RESTORE);
                sCmd.Parameters.AddWithValue("@CACR_PUR", CACR_PUR);
                sCmd.Parameters.AddWithValue("@ED_SAL_INV", ED_SAL_INV);
                sCmd.Parameters.AddWithValue("@SLF_BRK", SLF_BRK);
                sCmd.Parameters.AddWithValue("@SAL_RET_GDS", SAL_RET_GDS);
                sCmd.Parameters.AddWithValue("@CN_ISSU", CN_ISSU);
                sCmd.Parameters.AddWithValue("@GDS_RET_SUP", GDS_RET_SUP);
                sCmd.Parameters.AddWithValue("@GDS_TRF_DON", GDS_TRF_DON);
                sCmd.Parameters.AddWithValue("@CN_ADJ_BIL", CN_ADJ_BIL);
                sCmd.Parameters.AddWithValue("@CN_OF_PUR_RET", CN_OF_PUR_RET);
                sCmd.Parameters.AddWithValue("@TRNF_TO_BRNCH", TRNF_TO_BRNCH);
                sCmd.Parameters.AddWithValue("@DIR_DB_NOTE_PRTY", DIR_DB_NOTE_PRTY);
                sCmd.Parameters.AddWithValue("@SUP_CN_ENTRY", SUP_CN_ENTRY);
                sCmd.Parameters.AddWithValue("@REC_FRM_BRNCH", REC_FRM_BRNCH);
                con.Open();
                // ExecuteNonQuery returns rows affected, so a successful insert returns 1 and a
                // caught error returns 0.
                retValue = sCmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here too lets the next call on this object open the connection again if
                // the failure happened after Open had succeeded.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        internal int ModifyPSM()
        {
            int retValue = 0;
            try
            {
                SqlCommand sCmd = new SqlCommand("UPDATE PSM SET STK_CORR=@STK_CORR,CASH_REL=@CASH_REL,CHQ_REL=@CHQ_REL,CS_BOOK=@CS_BOOK,JN_BOOK=@JN_BOOK,CS_PD_SUP=@CS_PD_SUP,CHQ_ISS_SUP=@CHQ_ISS_SUP,CAN_BIL_RE=@CAN_BIL_RE,DB_RESTORE=@DB_RESTORE,CACR_PUR=@CACR_PUR,ED_SAL_INV=@ED_SAL_INV,SLF_BRK=@SLF_BRK,SAL_RET_GDS=@SAL_RET_GDS,CN_ISSU=@CN_ISSU,GDS_RET_SUP=@GDS_RET_SUP,GDS_TRF_DON=@GDS_TRF_DON,CN_ADJ_BIL=@CN_ADJ_BIL,CN_OF_PUR_RET=@CN_OF_PUR_RET,TRNF_TO_BRNCH=@TRNF_TO_BRNCH,DIR_DB_NOTE_PRTY=@DIR_DB_NOTE_PRTY,SUP_CN_ENTRY=@SUP_CN_ENTRY,REC_FRM_BRNCH=@REC_FRM_BRNCH WHERE ID=@ID", con);
                // Parameters are bound by name, so @ID can be added first even though it comes
                // last in the SQL text.
                sCmd.Parameters.AddWithValue("@ID", ID);
                sCmd.Parameters.AddWithValue("@STK_CORR", STK_CORR);
                sCmd.Parameters.AddWithValue("@CASH_REL", CASH_REL);
                sCmd.Parameters.AddWithValue("@CHQ_REL", CHQ_REL);
                sCmd.Parameters.AddWithValue("@CS_BOOK", CS_BOOK);
                sCmd.Parameters.AddWithValue("@JN_BOOK", JN_BOOK);
                sCmd.Parameters.AddWithValue("@CS_PD_SUP", CS_PD_SUP);
                sCmd.Parameters.AddWithValue("@CHQ_ISS_SUP", CHQ_ISS_SUP);
                sCmd.Parameters.AddWithValue("@CAN_BIL_RE", CAN_BIL_RE);
                sCmd.Parameters.AddWithValue("@DB_RESTORE", DB_RESTORE);
                sCmd.Parameters.AddWithValue("@CACR_PUR", CACR_PUR);
                sCmd.Parameters.AddWithValue("@ED_SAL_INV", ED_SAL_INV);
                sCmd.Parameters.AddWithValue("@SLF_BRK", SLF_BRK);
                sCmd.Parameters.AddWithValue("@SAL_RET_GDS", SAL_RET_GDS);
                sCmd.Parameters.AddWithValue("@CN_ISSU", CN_ISSU);
                sCmd.Parameters.AddWithValue("@GDS_RET_SUP", GDS_RET_SUP);
                sCmd.Parameters.AddWithValue("@GDS_TRF_DON", GDS_TRF_DON);
                sCmd.Parameters.AddWithValue("@CN_ADJ_BIL", CN_ADJ_BIL);
                sCmd.Parameters.AddWithValue("@CN_OF_PUR_RET", CN_OF_PUR_RET);
                sCmd.Parameters.AddWithValue("@TRNF_TO_BRNCH", TRNF_TO_BRNCH);
                sCmd.Parameters.AddWithValue("@DIR_DB_NOTE_PRTY", DIR_DB_NOTE_PRTY);
                sCmd.Parameters.AddWithValue("@SUP_CN_ENTRY", SUP_CN_ENTRY);
                sCmd.Parameters.AddWithValue("@REC_FRM_BRNCH", REC_FRM_BRNCH);
                con.Open();
                // Returns the number of rows whose ID matched: 0 when no row has that ID or when
                // an error was caught.
                retValue = sCmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        internal int DeletePSM()
        {
            int retValue = 0;
            try
            {
                // The return value is the count of rows deleted; 0 means no row matched or an
                // error was caught.
                SqlCommand sCmd = new SqlCommand("DELETE FROM PSM WHERE ID=@ID", con);
                sCmd.Parameters.AddWithValue("@ID", ID);

                con.Open();
                retValue = sCmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        internal DataTable SelectAllPSM()
        {
            DataTable dTable = new DataTable();
            try
            {
                SqlCommand sCmd = new SqlCommand("SELECT ID,STK_CORR,CASH_REL,CHQ_REL,CS_BOOK,JN_BOOK,CS_PD_SUP,CHQ_ISS_SUP,CAN_BIL_RE,DB_RESTORE,CACR_PUR,ED_SAL_INV,SLF_BRK,SAL_RET_GDS,CN_ISSU,GDS_RET_SUP,GDS_TRF_DON,CN_ADJ_BIL,CN_OF_PUR_RET,TRNF_TO_BRNCH,DIR_DB_NOTE_PRTY,SUP_CN_ENTRY,REC_FRM_BRNCH FROM PSM", con);
                con.Open();
                SqlDataReader dReader = sCmd.ExecuteReader();
                // DataTable.Load takes its columns and rows from the reader; if an error is
                // caught, dTable is still returned.
                dTable.Load(dReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return dTable;

        }

        internal void GetPSMDetailByID()
        {
            try
            {
                SqlCommand sCmd = new SqlCommand("SELECT ID,STK_CORR,CASH_REL,CHQ_REL,CS_BOOK,JN_BOOK,CS_PD_SUP,CHQ_ISS_SUP,CAN_BIL_RE,DB_RESTORE,CACR_PUR,ED_SAL_INV,SLF_BRK,SAL_RET_GDS,CN_ISSU,GDS_RET_SUP,GDS_TRF_DON,CN_ADJ_BIL,CN_OF_PUR_RET,TRNF_TO_BRNCH,DIR_DB_NOTE_PRTY,SUP_CN_ENTRY,REC_FRM_BRNCH FROM PSM WHERE ID=@ID", con);
                sCmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dReader = sCmd.ExecuteReader();
                // When no row has this ID, Read returns false and the first column access below
                // throws; the catch then shows the message and the fields keep their earlier
                // values.
                dReader.Read();
                // Columns are read by ordinal and ordinal 0 (ID) is skipped, so ordinals 1 to 22
                // must follow the SELECT list order; a NULL column becomes an empty string.
                STK_CORR = dReader[1] == DBNull.Value ? "" : dReader[1].ToString();
                CASH_REL = dReader[2] == DBNull.Value ? "" : dReader[2].ToString();
                CHQ_REL = dReader[3] == DBNull.Value ? "" : dReader[3].ToString();
                CS_BOOK = dReader[4] == DBNull.Value ? "" : dReader[4].ToString();
                JN_BOOK = dReader[5] == DBNull.Value ? "" : dReader[5].ToString();
                CS_PD_SUP = dReader[6] == DBNull.Value ? "" : dReader[6].ToString();
                CHQ_ISS_SUP = dReader[7] == DBNull.Value ? "" : dReader[7].ToString();
                CAN_BIL_RE = dReader[8] == DBNull.Value ? "" : dReader[8].ToString();
                DB_RESTORE = dReader[9] == DBNull.Value ? "" : dReader[9].ToString();
                CACR_PUR = dReader[10] == DBNull.Value ? "" : dReader[10].ToString();
                ED_SAL_INV = dReader[11] == DBNull.Value ? "" : dReader[11].ToString();
                SLF_BRK = dReader[12] == DBNull.Value ? "" : dReader[12].ToString();
                SAL_RET_GDS = dReader[13] == DBNull.Value ? "" : dReader[13].ToString();
                CN_ISSU = dReader[14] == DBNull.Value ? "" : dReader[14].ToString();
                GDS_RET_SUP = dReader[15] == DBNull.Value ? "" : dReader[15].ToString();
                GDS_TRF_DON = dReader[16] == DBNull.Value ? "" : dReader[16].ToString();
                CN_ADJ_BIL = dReader[17] == DBNull.Value ? "" : dReader[17].ToString();
                CN_OF_PUR_RET = dReader[18] == DBNull.Value ? "" : dReader[18].ToString();
                TRNF_TO_BRNCH = dReader[19] == DBNull.Value ? "" : dReader[19].ToString();
                DIR_DB_NOTE_PRTY = dReader[20] == DBNull.Value ? "" : dReader[20].ToString();
                SUP_CN_ENTRY = dReader[21] == DBNull.Value ? "" : dReader[21].ToString();
                REC_FRM_BRNCH = dReader[22] == DBNull.Value ? "" : dReader[22].ToString();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }



        internal void getMaxId()
        {
            try
            {
                // MAX returns NULL on an empty table, which ExecuteScalar gives as DBNull.Value;
                // both that and a null result set ID to 0.
                SqlCommand sCmd = new SqlCommand("SELECT MAX(ID) FROM PSM", con);
                con.Open();
                object objId = sCmd.ExecuteScalar();
                con.Close();
                if (objId != null)
                {
                    if (objId.GetType() != typeof(System.DBNull))
                    {
                        // The unboxing cast needs the ID column to come back as int; any other
                        // type throws InvalidCastException, which the catch reports while ID keeps
                        // its previous value.
                        this.ID = (int)objId;
                    }
                    else { this.ID = 0; }
                }
                else { this.ID = 0; }


            }
            catch (Exception ex)
            {
                // Close does nothing more when the connection was already closed before the
                // exception.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }
        

    }
}
