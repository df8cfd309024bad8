/*
 * Maps one row of the BSET table onto public fields and runs the table's insert, update, delete
 * and select commands against it, so each instance is both the record and its data-access object.
 * Callers set ID (or M_ID) on the instance, call a method, and read the fields or return value
 * afterwards. A typical load is getFirstIdFromTable, which turns M_ID into an ID, followed by
 * GetBSETDetailByID, which fills every field from that row. Each method opens the shared
 * connection, runs one parameterized command, and closes it again. Any exception is shown in a
 * message box and swallowed, so failure shows up only as a zero result, an empty table or
 * unchanged fields.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class BSET
    {
        /// <summary>
        /// Obtained once per instance from clsConMgr.GetConnecion and reused by every method. Each
        /// method opens it just before its command and closes it afterwards, so it must be closed
        /// when a method starts, because opening an already open SqlConnection throws
        /// InvalidOperationException.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Row key used by the WHERE clause of ModifyBSET, DeleteBSET and GetBSETDetailByID, and
        /// set by getFirstIdFromTable. SaveBSET never sends it.
        /// </summary>
        public int ID;
        public bool S_SMWS;
        public string S_PFCDC;
        public string S_PFS;
        public bool S_SPWMB;
        public string S_PIF11;
        public bool S_PTV;
        public bool S_PSMN;
        /// <summary>
        /// The nullable fields (S_NOD, S_ROFD, S_NOIIRB, S_NOITAIB, S_BS) are the only ones whose
        /// null is written as SQL NULL and read back from SQL NULL.
        /// </summary>
        public int? S_NOD;
        public bool S_DRTE;
        public bool S_HCRTE;
        public bool S_BNTCIB;
        public decimal S_BCWWP;
        public string S_SOP;
        public string S_PCMH;
        public string S_PCMH1;
        public string S_TOV;
        public bool S_ODTSII;
        public bool S_ROOSB;
        public DateTime? S_ROFD;
        public bool S_SNTP;
        public bool S_PPBIE;
        public string S_DV;
        public int? S_NOIIRB;
        public string S_RBP;
        public int? S_NOITAIB;
        public bool S_ACII;
        public bool S_CBBTL;
        public string S_PFBC;
        public string S_ESBP;
        public bool S_GROSI;
        public bool S_ACBPTL;
        public int? S_BS;
        public bool S_CMWBM;
        /// <summary>
        /// Grouping value that scopes NoOfRecordInTable and getFirstIdFromTable; both queries
        /// filter on it rather than on ID.
        /// </summary>
        public int M_ID;
        public string S_PDV;

        /// <summary>
        /// This method is used to Insert New Record Into Table
        /// </summary>
        /// <returns></returns>
        internal int SaveBSET()
        {
            // Stays 0 when the command fails, so a caller cannot tell an error from zero affected
            // rows.
            int result = 0;
            try
            {
                // Parameters are added in a different order from the column list; SqlClient binds
                // them by name, so the order of the AddWithValue calls does not matter.
                SqlCommand cmd = new SqlCommand("INSERT INTO BSET(S_PDV,M_ID,S_SMWS,S_PFCDC,S_PFS,S_SPWMB,S_PIF11,S_PTV,S_PSMN,S_NOD,S_DRTE,S_HCRTE,S_BNTCIB,S_BCWWP,S_SOP,S_PCMH,S_PCMH1,S_TOV,S_ODTSII,S_ROOSB,S_ROFD,S_SNTP,S_PPBIE,S_DV,S_NOIIRB,S_RBP,S_NOITAIB,S_ACII,S_CBBTL,S_PFBC,S_ESBP,S_GROSI,S_ACBPTL,S_BS,S_CMWBM) VALUES(@S_PDV,@M_ID,@S_SMWS,@S_PFCDC,@S_PFS,@S_SPWMB,@S_PIF11,@S_PTV,@S_PSMN,@S_NOD,@S_DRTE,@S_HCRTE,@S_BNTCIB,@S_BCWWP,@S_SOP,@S_PCMH,@S_PCMH1,@S_TOV,@S_ODTSII,@S_ROOSB,@S_ROFD,@S_SNTP,@S_PPBIE,@S_DV,@S_NOIIRB,@S_RBP,@S_NOITAIB,@S_ACII,@S_CBBTL,@S_PFBC,@S_ESBP,@S_GROSI,@S_ACBPTL,@S_BS,@S_CMWBM)", con);
                cmd.Parameters.AddWithValue("@S_SMWS", this.S_SMWS);
                cmd.Parameters.AddWithValue("@S_PFCDC", this.S_PFCDC);
                cmd.Parameters.AddWithValue("@S_PFS", this.S_PFS);
                cmd.Parameters.AddWithValue("@S_SPWMB", this.S_SPWMB);
                cmd.Parameters.AddWithValue("@S_PIF11", this.S_PIF11);
                cmd.Parameters.AddWithValue("@S_PTV", this.S_PTV);
                cmd.Parameters.AddWithValue("@S_PSMN", this.S_PSMN);
                // The (object) cast gives both branches of the conditional one type, and
                // DBNull.Value makes the column receive SQL NULL when the field has no value.
                cmd.Parameters.AddWithValue("@S_NOD", this.S_NOD == null ? (object)DBNull.Value : this.S_NOD);
                cmd.Parameters.AddWithValue("@S_DRTE", this.S_DRTE);
                cmd.Parameters.AddWithValue("@S_HCRTE", this.S_HCRTE);
                cmd.Parameters.AddWithValue("@S_BNTCIB", this.S_BNTCIB);
                cmd.Parameters.AddWithValue("@S_BCWWP", this.S_BCWWP);
                cmd.Parameters.AddWithValue("@S_SOP", this.S_SOP);
                cmd.Parameters.AddWithValue("@S_PCMH", this.S_PCMH);
                cmd.Parameters.AddWithValue("@S_PCMH1", this.S_PCMH1);
                cmd.Parameters.AddWithValue("@S_TOV", this.S_TOV);
                cmd.Parameters.AddWithValue("@S_ODTSII", this.S_ODTSII);
                cmd.Parameters.AddWithValue("@S_ROOSB", this.S_ROOSB);
                cmd.Parameters.AddWithValue("@S_ROFD", this.S_ROFD == null ? (object)DBNull.Value : this.S_ROFD);
                cmd.Parameters.AddWithValue("@S_SNTP", this.S_SNTP);
                cmd.Parameters.AddWithValue("@S_PPBIE", this.S_PPBIE);
                cmd.Parameters.AddWithValue("@S_DV", this.S_DV);
                cmd.Parameters.AddWithValue("@S_NOIIRB", this.S_NOIIRB == null ? (object)DBNull.Value : this.S_NOIIRB);
                cmd.Parameters.AddWithValue("@S_RBP", this.S_RBP);
                cmd.Parameters.AddWithValue("@S_NOITAIB", this.S_NOITAIB == null ? (object)DBNull.Value : this.S_NOITAIB);
                cmd.Parameters.AddWithValue("@S_ACII", this.S_ACII);
                cmd.Parameters.AddWithValue("@S_CBBTL", this.S_CBBTL);
                cmd.Parameters.AddWithValue("@S_PFBC", this.S_PFBC);
                cmd.Parameters.AddWithValue("@S_ESBP", this.S_ESBP);
                cmd.Parameters.AddWithValue("@S_GROSI", this.S_GROSI);
                cmd.Parameters.AddWithValue("@S_ACBPTL", this.S_ACBPTL);
                cmd.Parameters.AddWithValue("@S_BS", this.S_BS == null ? (object)DBNull.Value : this.S_BS);
                cmd.Parameters.AddWithValue("@S_CMWBM", this.S_CMWBM);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@S_PDV", this.S_PDV);
                // The connection is held open only for the single ExecuteNonQuery call.
                con.Open();
                // ExecuteNonQuery returns the number of rows inserted, 1 for this single-row
                // insert when it succeeds.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here returns the shared connection to the closed state that the next
                // method call expects before it opens it.
                con.Close();
                // The full exception text, including the stack trace, is shown to the user instead
                // of being passed up.
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// This method is used to Update the Details of Selected Record
        /// </summary>
        /// <returns></returns>
        internal int ModifyBSET()
        {
            int result = 0;
            try
            {
                // Every column except ID is overwritten from the current fields. To change only
                // some values, load the row with GetBSETDetailByID first; otherwise unset fields
                // overwrite the stored values, for example false for a bool or NULL for an empty
                // nullable.
                SqlCommand cmd = new SqlCommand("UPDATE BSET SET S_PDV=@S_PDV,M_ID=@M_ID,S_SMWS=@S_SMWS,S_PFCDC=@S_PFCDC,S_PFS=@S_PFS,S_SPWMB=@S_SPWMB,S_PIF11=@S_PIF11,S_PTV=@S_PTV,S_PSMN=@S_PSMN,S_NOD=@S_NOD,S_DRTE=@S_DRTE,S_HCRTE=@S_HCRTE,S_BNTCIB=@S_BNTCIB,S_BCWWP=@S_BCWWP,S_SOP=@S_SOP,S_PCMH=@S_PCMH,S_PCMH1=@S_PCMH1,S_TOV=@S_TOV,S_ODTSII=@S_ODTSII,S_ROOSB=@S_ROOSB,S_ROFD=@S_ROFD,S_SNTP=@S_SNTP,S_PPBIE=@S_PPBIE,S_DV=@S_DV,S_NOIIRB=@S_NOIIRB,S_RBP=@S_RBP,S_NOITAIB=@S_NOITAIB,S_ACII=@S_ACII,S_CBBTL=@S_CBBTL,S_PFBC=@S_PFBC,S_ESBP=@S_ESBP,S_GROSI=@S_GROSI,S_ACBPTL=@S_ACBPTL,S_BS=@S_BS,S_CMWBM=@S_CMWBM WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@S_SMWS", this.S_SMWS);
                cmd.Parameters.AddWithValue("@S_PFCDC", this.S_PFCDC);
                cmd.Parameters.AddWithValue("@S_PFS", this.S_PFS);
                cmd.Parameters.AddWithValue("@S_SPWMB", this.S_SPWMB);
                cmd.Parameters.AddWithValue("@S_PIF11", this.S_PIF11);
                cmd.Parameters.AddWithValue("@S_PTV", this.S_PTV);
                cmd.Parameters.AddWithValue("@S_PSMN", this.S_PSMN);
                cmd.Parameters.AddWithValue("@S_NOD", this.S_NOD == null ? (object)DBNull.Value : this.S_NOD);
                cmd.Parameters.AddWithValue("@S_DRTE", this.S_DRTE);
                cmd.Parameters.AddWithValue("@S_HCRTE", this.S_HCRTE);
                cmd.Parameters.AddWithValue("@S_BNTCIB", this.S_BNTCIB);
                cmd.Parameters.AddWithValue("@S_BCWWP", this.S_BCWWP);
                cmd.Parameters.AddWithValue("@S_SOP", this.S_SOP);
                cmd.Parameters.AddWithValue("@S_PCMH", this.S_PCMH);
                cmd.Parameters.AddWithValue("@S_PCMH1", this.S_PCMH1);
                cmd.Parameters.AddWithValue("@S_TOV", this.S_TOV);
                cmd.Parameters.AddWithValue("@S_ODTSII", this.S_ODTSII);
                cmd.Parameters.AddWithValue("@S_ROOSB", this.S_ROOSB);
                cmd.Parameters.AddWithValue("@S_ROFD", this.S_ROFD == null ? (object)DBNull.Value : this.S_ROFD);
                cmd.Parameters.AddWithValue("@S_SNTP", this.S_SNTP);
                cmd.Parameters.AddWithValue("@S_PPBIE", this.S_PPBIE);
                cmd.Parameters.AddWithValue("@S_DV", this.S_DV);
                cmd.Parameters.AddWithValue("@S_NOIIRB", this.S_NOIIRB == null ? (object)DBNull.Value : this.S_NOIIRB);
                cmd.Parameters.AddWithValue("@S_RBP", this.S_RBP);
                cmd.Parameters.AddWithValue("@S_NOITAIB", this.S_NOITAIB == null ? (object)DBNull.Value : this.S_NOITAIB);
                cmd.Parameters.AddWithValue("@S_ACII", this.S_ACII);
                cmd.Parameters.AddWithValue("@S_CBBTL", this.S_CBBTL);
                cmd.Parameters.AddWithValue("@S_PFBC", this.S_PFBC);
                cmd.Parameters.AddWithValue("@S_ESBP", this.S_ESBP);
                cmd.Parameters.AddWithValue("@S_GROSI", this.S_GROSI);
                cmd.Parameters.AddWithValue("@S_ACBPTL", this.S_ACBPTL);
                cmd.Parameters.AddWithValue("@S_BS", this.S_BS == null ? (object)DBNull.Value : this.S_BS);
                cmd.Parameters.AddWithValue("@S_CMWBM", this.S_CMWBM);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@S_PDV", this.S_PDV);
                con.Open();
                // Returns 0 when no row has the given ID, and also when the command fails.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// This method is used to Delete Selected Record from Table
        /// </summary>
        /// <returns></returns>
        internal int DeleteBSET()
        {
            int result = 0;
            try
            {
                // Deletes by ID only, so at most one row is removed if ID is unique.
                SqlCommand cmd = new SqlCommand("DELETE FROM BSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                // 0 means no row had that ID, or that the delete failed.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// This method is used to Get All Records from Table
        /// </summary>
        /// <returns></returns>
        internal System.Data.DataTable SelectAllBSET()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // Unfiltered, so rows for every M_ID are returned, with the table's own column
                // names and order.
                SqlCommand cmd = new SqlCommand("SELECT * FROM BSET", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Load reads the entire result into the table. If opening or executing fails
                // first, the caller gets the empty table created above.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// This method is used to Get the Details of Selected Record
        /// </summary>
        /// <returns></returns>
        internal void GetBSETDetailByID()
        {
            try
            {
                // The column order here is what the indexes below depend on: ID is index 0 and is
                // not copied back, so the reads start at 1 and end with S_PDV at 35. Adding or
                // reordering a column means renumbering every index.
                SqlCommand cmd = new SqlCommand("SELECT ID,S_SMWS,S_PFCDC,S_PFS,S_SPWMB,S_PIF11,S_PTV,S_PSMN,S_NOD,S_DRTE,S_HCRTE,S_BNTCIB,S_BCWWP,S_SOP,S_PCMH,S_PCMH1,S_TOV,S_ODTSII,S_ROOSB,S_ROFD,S_SNTP,S_PPBIE,S_DV,S_NOIIRB,S_RBP,S_NOITAIB,S_ACII,S_CBBTL,S_PFBC,S_ESBP,S_GROSI,S_ACBPTL,S_BS,S_CMWBM,M_ID,S_PDV FROM BSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The return value of Read is not checked. When no row matches ID, the first
                // indexer access below throws, the catch shows the message, and all fields keep
                // their previous values.
                dr.Read();
                // The direct casts require the stored value to be non-null and of exactly that CLR
                // type. A NULL in one of these columns throws InvalidCastException, leaving the
                // fields assigned before it updated and the rest unchanged.
                this.S_SMWS = (bool)dr[1];
                this.S_PFCDC = (string)dr[2];
                this.S_PFS = (string)dr[3];
                this.S_SPWMB = (bool)dr[4];
                this.S_PIF11 = (string)dr[5];
                this.S_PTV = (bool)dr[6];
                this.S_PSMN = (bool)dr[7];
                // Only the nullable fields check for DBNull before converting. Convert.ToInt32
                // also accepts other numeric column types that a direct (int) cast would reject.
                this.S_NOD = (dr[8] != DBNull.Value ? Convert.ToInt32(dr[8]) : (int?)null);
                this.S_DRTE = (bool)dr[9];
                this.S_HCRTE = (bool)dr[10];
                this.S_BNTCIB = (bool)dr[11];
                this.S_BCWWP = (decimal)dr[12];
                this.S_SOP = (string)dr[13];
                this.S_PCMH = (string)dr[14];
                this.S_PCMH1 = (string)dr[15];
                this.S_TOV = (string)dr[16];
                this.S_ODTSII = (bool)dr[17];
                this.S_ROOSB = (bool)dr[18];
                this.S_ROFD = (dr[19] != DBNull.Value ? Convert.ToDateTime(dr[19]) : (DateTime?)null);
                this.S_SNTP = (bool)dr[20];
                this.S_PPBIE = (bool)dr[21];
                this.S_DV = (string)dr[22];
                this.S_NOIIRB = (dr[23] != DBNull.Value ? Convert.ToInt32(dr[23]) : (int?)null);
                this.S_RBP = (string)dr[24];
                this.S_NOITAIB = (dr[25] != DBNull.Value ? Convert.ToInt32(dr[25]) : (int?)null);
                this.S_ACII = (bool)dr[26];
                this.S_CBBTL = (bool)dr[27];
                this.S_PFBC = (string)dr[28];
                this.S_ESBP = (string)dr[29];
                this.S_GROSI = (bool)dr[30];
                this.S_ACBPTL = (bool)dr[31];
                this.S_BS = (dr[32] != DBNull.Value ? Convert.ToInt32(dr[32]) : (int?)null);
                this.S_CMWBM = (bool)dr[33];
                // M_ID is overwritten from the row, so after this call it reflects the stored
                // record rather than any value the caller set.
                this.M_ID = (int)dr[34];
                this.S_PDV = (string)dr[35];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This method is used to Get No of Record from Table
        /// </summary>
        /// <returns></returns>
        internal int NoOfRecordInTable()
        {
            int result = 0;
            try
            {
                // Counts only the rows that belong to the current M_ID. COUNT(ID) skips rows whose
                // ID is NULL.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM BSET WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                // ExecuteScalar returns the COUNT as a boxed int, so the cast matches. On failure
                // the result stays 0.
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Finds an ID for the current M_ID and stores it in ID, using 0 when no such row exists,
        /// so a later GetBSETDetailByID can load that row.
        /// </summary>
        internal void getFirstIdFromTable()
        {
            try
            {
                // TOP(1) without ORDER BY returns whichever matching row the server produces
                // first, so with several rows for one M_ID the chosen ID is not fixed.
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) ID FROM BSET WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                // ExecuteScalar gives null when the query returns no rows, and DBNull when the
                // first column of the first row is NULL; both cases are handled below.
                object res = cmd.ExecuteScalar();
                // Closed before the result is inspected, so the cast below runs with the
                // connection already released.
                con.Close();
                // Example: with no row for M_ID 5, res is null and ID becomes 0; with one row
                // whose ID is 12, res is a boxed 12 and ID becomes 12.
                if (res != null)
                {
                    if (res.GetType() != typeof(System.DBNull))
                    {
                        // The cast assumes the ID column is an int; another numeric type would
                        // throw and be caught below.
                        this.ID = (int)res;
                    }
                    else
                    {
                        this.ID = 0;
                    }
                }
                else
                {
                    // 0 is the "no row" marker that callers are left to check for.
                    this.ID = 0;
                }
            }
            catch (Exception ex)
            {
                // On failure ID keeps whatever value it had before the call, not 0.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
