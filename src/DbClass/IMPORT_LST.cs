/*
 * Maps one row of the IMPORT_LST table, an ID plus nineteen boolean flags, onto public fields and
 * reads or writes it with parameterized SQL. Callers set the fields, including ID for update,
 * delete and load-by-ID, then call one method. Each method opens the instance's single connection,
 * runs one command and closes the connection again. Failures are caught inside every method. Some
 * methods show the exception in a message box, others return a zero count or an empty table
 * without notice.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DbClass
{
    /// <summary>
    /// An instance serves as both the record and its data access object. The field values at call
    /// time are exactly what gets written, and GetIMPORT_LSTDetailByID overwrites them in place.
    /// </summary>
    public class IMPORT_LST
    {
        /// <summary>
        /// The connection is obtained once, when the instance is created. Each method opens and
        /// closes it around its single command. SqlConnection.Open throws on a connection that is
        /// already open, so calls on one instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion(); 
        /// <summary>
        /// ID selects the row for modify, delete and load. It is not part of the insert column
        /// list, so on insert its value comes from the database rather than from this field.
        /// </summary>
        public int ID;
        public Boolean IS_BAL;
        public Boolean IS_PARTY;
        public Boolean IS_PRODUCT;
        public Boolean IS_SALE;
        public Boolean IS_PURCHASE;
        public Boolean IS_CASHBOOK;
        public Boolean IS_JOURNAL;
        public Boolean IS_CAS_CHQ_REAL;
        public Boolean IS_CAH_CHQ_SUPP;
        public Boolean IS_SELF_BRKG_CN;
        public Boolean IS_DEBIT_NOTE;
        public Boolean IS_SUPP_SETLLMENT;
        public Boolean IS_SPCL_MGNT;
        public Boolean IS_OPBAL;
        public Boolean IS_CN_SALE;
        public Boolean IS_OUTWRD;
        public Boolean IS_PLN_CN_DB;
        public Boolean IS_OLD_SPT;
        public Boolean IS_FTA;

        /// <summary>
        /// Inserts one row from the nineteen flag fields and returns ExecuteNonQuery's affected-row
        /// count. That count is 1 on success and stays 0 if an exception was caught and shown.
        /// </summary>
        internal int SaveIMPORT_LST()
        {
            int res = 0;
            try
            {
                // The column list starts with IS_FTA while the parameters below are added in a
                // different order. SqlClient binds parameters by name, so the order of the
                // AddWithValue calls does not matter.
                SqlCommand cmd = new SqlCommand("INSERT INTO IMPORT_LST(IS_FTA,IS_BAL,IS_PARTY,IS_PRODUCT,IS_SALE,IS_PURCHASE,IS_CASHBOOK,IS_JOURNAL,IS_CAS_CHQ_REAL,IS_CAH_CHQ_SUPP,IS_SELF_BRKG_CN,IS_DEBIT_NOTE,IS_SUPP_SETLLMENT,IS_SPCL_MGNT,IS_OPBAL,IS_CN_SALE,IS_OUTWRD,IS_PLN_CN_DB,IS_OLD_SPT) VALUES(@IS_FTA,@IS_BAL,@IS_PARTY,@IS_PRODUCT,@IS_SALE,@IS_PURCHASE,@IS_CASHBOOK,@IS_JOURNAL,@IS_CAS_CHQ_REAL,@IS_CAH_CHQ_SUPP,@IS_SELF_BRKG_CN,@IS_DEBIT_NOTE,@IS_SUPP_SETLLMENT,@IS_SPCL_MGNT,@IS_OPBAL,@IS_CN_SALE,@IS_OUTWRD,@IS_PLN_CN_DB,@IS_OLD_SPT)", con);
                cmd.Parameters.AddWithValue("@IS_BAL", IS_BAL);
                cmd.Parameters.AddWithValue("@IS_PARTY", IS_PARTY);
                cmd.Parameters.AddWithValue("@IS_PRODUCT", IS_PRODUCT);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                cmd.Parameters.AddWithValue("@IS_PURCHASE", IS_PURCHASE);
                cmd.Parameters.AddWithValue("@IS_CASHBOOK", IS_CASHBOOK);
                cmd.Parameters.AddWithValue("@IS_JOURNAL", IS_JOURNAL);
                cmd.Parameters.AddWithValue("@IS_CAS_CHQ_REAL", IS_CAS_CHQ_REAL);
                cmd.Parameters.AddWithValue("@IS_CAH_CHQ_SUPP", IS_CAH_CHQ_SUPP);
                cmd.Parameters.AddWithValue("@IS_SELF_BRKG_CN", IS_SELF_BRKG_CN);
                cmd.Parameters.AddWithValue("@IS_DEBIT_NOTE", IS_DEBIT_NOTE);
                cmd.Parameters.AddWithValue("@IS_SUPP_SETLLMENT", IS_SUPP_SETLLMENT);
                cmd.Parameters.AddWithValue("@IS_SPCL_MGNT", IS_SPCL_MGNT);
                cmd.Parameters.AddWithValue("@IS_OPBAL", IS_OPBAL);
                cmd.Parameters.AddWithValue("@IS_CN_SALE", IS_CN_SALE);
                cmd.Parameters.AddWithValue("@IS_OUTWRD", IS_OUTWRD);
                cmd.Parameters.AddWithValue("@IS_PLN_CN_DB", IS_PLN_CN_DB);
                cmd.Parameters.AddWithValue("@IS_OLD_SPT", IS_OLD_SPT);
                cmd.Parameters.AddWithValue("@IS_FTA", IS_FTA);
                // The connection is opened only after the command is fully built. The catch below
                // closes it again if building or executing failed.
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return res;
        }

        /// <summary>
        /// Overwrites every flag of the row whose ID equals the ID field. It returns 0 when no row
        /// has that ID, which is the same value returned after a caught error.
        /// </summary>
        internal int ModifyIMPORT_LST()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE IMPORT_LST SET IS_FTA=@IS_FTA,IS_BAL=@IS_BAL,IS_PARTY=@IS_PARTY,IS_PRODUCT=@IS_PRODUCT,IS_SALE=@IS_SALE,IS_PURCHASE=@IS_PURCHASE,IS_CASHBOOK=@IS_CASHBOOK,IS_JOURNAL=@IS_JOURNAL,IS_CAS_CHQ_REAL=@IS_CAS_CHQ_REAL,IS_CAH_CHQ_SUPP=@IS_CAH_CHQ_SUPP,IS_SELF_BRKG_CN=@IS_SELF_BRKG_CN,IS_DEBIT_NOTE=@IS_DEBIT_NOTE,IS_SUPP_SETLLMENT=@IS_SUPP_SETLLMENT,IS_SPCL_MGNT=@IS_SPCL_MGNT,IS_OPBAL=@IS_OPBAL,IS_CN_SALE=@IS_CN_SALE,IS_OUTWRD=@IS_OUTWRD,IS_PLN_CN_DB=@IS_PLN_CN_DB,IS_OLD_SPT=@IS_OLD_SPT WHERE ID=@ID", con);
                // Only ID appears in the WHERE clause. An unset ID field is 0, so it updates a row
                // with ID 0 if one exists.
                cmd.Parameters.AddWithValue("@ID", ID);

                cmd.Parameters.AddWithValue("@IS_BAL", IS_BAL);
                cmd.Parameters.AddWithValue("@IS_PARTY", IS_PARTY);
                cmd.Parameters.AddWithValue("@IS_PRODUCT", IS_PRODUCT);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                cmd.Parameters.AddWithValue("@IS_PURCHASE", IS_PURCHASE);
                cmd.Parameters.AddWithValue("@IS_CASHBOOK", IS_CASHBOOK);
                cmd.Parameters.AddWithValue("@IS_JOURNAL", IS_JOURNAL);
                cmd.Parameters.AddWithValue("@IS_CAS_CHQ_REAL", IS_CAS_CHQ_REAL);
                cmd.Parameters.AddWithValue("@IS_CAH_CHQ_SUPP", IS_CAH_CHQ_SUPP);
                cmd.Parameters.AddWithValue("@IS_SELF_BRKG_CN", IS_SELF_BRKG_CN);
                cmd.Parameters.AddWithValue("@IS_DEBIT_NOTE", IS_DEBIT_NOTE);
                cmd.Parameters.AddWithValue("@IS_SUPP_SETLLMENT", IS_SUPP_SETLLMENT);
                cmd.Parameters.AddWithValue("@IS_SPCL_MGNT", IS_SPCL_MGNT);
                cmd.Parameters.AddWithValue("@IS_OPBAL", IS_OPBAL);
                cmd.Parameters.AddWithValue("@IS_CN_SALE", IS_CN_SALE);
                cmd.Parameters.AddWithValue("@IS_OUTWRD", IS_OUTWRD);
                cmd.Parameters.AddWithValue("@IS_PLN_CN_DB", IS_PLN_CN_DB);
                cmd.Parameters.AddWithValue("@IS_OLD_SPT", IS_OLD_SPT);
                cmd.Parameters.AddWithValue("@IS_FTA", IS_FTA);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            
            return res;
        }

        /// <summary>
        /// Deletes the row matching the ID field and returns the number of rows removed: 1 if
        /// found, 0 if not.
        /// </summary>
        internal int DeleteIMPORT_LST()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM IMPORT_LST WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                res = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return res;
        }

        /// <summary>
        /// Loads every row into a new DataTable whose columns follow the SELECT list order, with ID
        /// first and IS_FTA last. On error the empty table is returned without notice.
        /// </summary>
        internal DataTable SelectAllIMPORT_LST()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,IS_BAL,IS_PARTY,IS_PRODUCT,IS_SALE,IS_PURCHASE,IS_CASHBOOK,IS_JOURNAL,IS_CAS_CHQ_REAL,IS_CAH_CHQ_SUPP,IS_SELF_BRKG_CN,IS_DEBIT_NOTE,IS_SUPP_SETLLMENT,IS_SPCL_MGNT,IS_OPBAL,IS_CN_SALE,IS_OUTWRD,IS_PLN_CN_DB,IS_OLD_SPT,IS_FTA FROM IMPORT_LST", con);

                con.Open();
                SqlDataReader rader = cmd.ExecuteReader();
                // DataTable.Load reads the reader to its end, so the table is complete before the
                // connection is closed.
                dt.Load(rader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Reloads all nineteen flag fields from the row whose ID equals the ID field. The ID field
        /// itself is left as it was.
        /// </summary>
        internal void GetIMPORT_LSTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,IS_BAL,IS_PARTY,IS_PRODUCT,IS_SALE,IS_PURCHASE,IS_CASHBOOK,IS_JOURNAL,IS_CAS_CHQ_REAL,IS_CAH_CHQ_SUPP,IS_SELF_BRKG_CN,IS_DEBIT_NOTE,IS_SUPP_SETLLMENT,IS_SPCL_MGNT,IS_OPBAL,IS_CN_SALE,IS_OUTWRD,IS_PLN_CN_DB,IS_OLD_SPT,IS_FTA FROM IMPORT_LST WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", ID);

                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                // The result of Read is not checked. When no row matches, the first indexer access
                // throws, and the catch closes the connection and shows the exception, leaving the
                // fields unchanged.
                Reader.Read();

                // Ordinals follow the SELECT list, with index 0 being ID. Reordering that list
                // would shift every field below. A NULL flag value makes the Boolean cast throw,
                // which leads into the same catch.
                IS_BAL = (Boolean)Reader[1];
                IS_PARTY = (Boolean)Reader[2];
                IS_PRODUCT = (Boolean)Reader[3];
                IS_SALE = (Boolean)Reader[4];
                IS_PURCHASE = (Boolean)Reader[5];
                IS_CASHBOOK = (Boolean)Reader[6];
                IS_JOURNAL = (Boolean)Reader[7];
                IS_CAS_CHQ_REAL = (Boolean)Reader[8];
                IS_CAH_CHQ_SUPP = (Boolean)Reader[9];
                IS_SELF_BRKG_CN = (Boolean)Reader[10];
                IS_DEBIT_NOTE = (Boolean)Reader[11];
                IS_SUPP_SETLLMENT = (Boolean)Reader[12];
                IS_SPCL_MGNT = (Boolean)Reader[13];
                IS_OPBAL = (Boolean)Reader[14];
                IS_CN_SALE = (Boolean)Reader[15];
                IS_OUTWRD = (Boolean)Reader[16];
                IS_PLN_CN_DB = (Boolean)Reader[17];
                IS_OLD_SPT = (Boolean)Reader[18];
                IS_FTA = (Boolean)Reader[19];
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the largest ID in the table, 0 when the table is empty or the query fails. On
        /// failure it shows only the exception message, not the full text.
        /// </summary>
        internal int getMaxId()
        {
            int res = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(ID) FROM IMPORT_LST", con);

                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                // MAX over an empty table still returns one row, holding NULL. HasRows is
                // therefore true and the DBNull test is what yields 0. A table with IDs 3 and 7
                // returns 7.
                if (Reader.HasRows && Reader[0] != DBNull.Value)
                {
                    res = (int)Reader[0];
                }
                else
                {
                    res = 0;
                }

                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return res;
        }
    }
}
