/*
 * Reads and writes print-layout settings in the SPS table, with public fields that mirror the
 * table's columns. Each method builds one SQL command on the instance's connection con, opens con
 * just before running it, and closes it again on both the success and the catch path. IsStyleExits
 * and GetSPSDetailBy_ST_NO look rows up by ST_NO. ModifySPS and DeleteSPS match on ID, which the
 * two save methods fill from the inserted row's key. Exceptions are caught within each method:
 * most show the exception text in a message box, while SelectAllSPS and IsStyleExits fail
 * silently.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
namespace GstBilling.DbClass
{
    public class SPS
    {
        /// <summary>
        /// Each instance takes its own connection from clsConMgr.GetConnecion when it is
        /// constructed. Every method opens and closes that connection around a single command, so
        /// calls on the same instance must not overlap: opening a connection that is already open
        /// throws.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
       /// <summary>
       /// Row key. The save methods fill it from OUTPUT INSERTED.ID and GetSPSDetailBy_ST_NO fills
       /// it from the row it reads; ModifySPS and DeleteSPS use it in their WHERE clause.
       /// </summary>
       public int ID;
        /// <summary>
        /// Lookup key for GetSPSDetailBy_ST_NO and IsStyleExits; GetSPSDetailBy_ST_NO writes the
        /// matched row's value back into it.
        /// </summary>
        public int ST_NO;
        public int PG_HEIGHT;
        public int PG_WIDTH;
        public bool IS_MFD_ORDER;
        public bool IS_PG_BREAK;
        public string HEAD1;
        public string HEAD2;
        public string HEAD3;
        public string HEAD4;
        public string FOOT1;
        public string FOOT2;
        public string FOOT3;
        public string FOOT4;
        public string FOOT5;
        public string FOOT6;
        public string FOOT7;
        public int HEAD_STYL;
        /// <summary>
        /// A null array is saved as a database NULL, and a NULL column loads back as null.
        /// </summary>
        public byte[] IMG;
        public bool IS_BLD_HD;
        public bool IS_BLD_FT;
        public string FIRM_NAME_CLR;
        public string BORDER_CLR;
        public string BNK_DET;
        public bool IS_SLT_WITH_PRDNMEBIT;
        public bool IS_EXP_WITH_PRDNME;
        public bool IS_MFD_WITH_PRDNAME;
        public bool IS_PRDNAME_MULTIL;
        public bool IS_TIME;
        public bool IS_DUEDT;
        /// <summary>
        /// Null handling is the same as for IMG: null saves as NULL, and NULL loads as null.
        /// </summary>
        public byte[] QR;

        /// <summary>
        /// Inserts every field as a new row and sets ID to the key the database generates. The
        /// returned value stays 0 on success and failure alike, so the new key is available only
        /// through ID.
        /// </summary>
        internal int SaveSPS()
        {
            int rawAff = 0;
            try
            {
                // OUTPUT INSERTED.ID makes the INSERT return the new key as a one-row result,
                // which ExecuteScalar reads below. The order of the Add calls need not match this
                // column list, because SqlClient binds parameters by name.
                SqlCommand cmd = new SqlCommand("INSERT INTO SPS(QR,IS_TIME,IS_DUEDT,IS_SLT_WITH_PRDNMEBIT,IS_EXP_WITH_PRDNME,IS_MFD_WITH_PRDNAME,IS_PRDNAME_MULTIL,FIRM_NAME_CLR,BORDER_CLR,BNK_DET,IS_BLD_HD,IS_BLD_FT,IMG,HEAD_STYL,ST_NO,PG_HEIGHT,PG_WIDTH,IS_MFD_ORDER,IS_PG_BREAK,HEAD1,HEAD2,HEAD3,HEAD4,FOOT1,FOOT2,FOOT3,FOOT4,FOOT5,FOOT6,FOOT7) OUTPUT INSERTED.ID VALUES(@QR,@IS_TIME,@IS_DUEDT,@IS_SLT_WITH_PRDNMEBIT,@IS_EXP_WITH_PRDNME,@IS_MFD_WITH_PRDNAME,@IS_PRDNAME_MULTIL,@FIRM_NAME_CLR,@BORDER_CLR,@BNK_DET,@IS_BLD_HD,@IS_BLD_FT,@IMG,@HEAD_STYL,@ST_NO,@PG_HEIGHT,@PG_WIDTH,@IS_MFD_ORDER,@IS_PG_BREAK,@HEAD1,@HEAD2,@HEAD3,@HEAD4,@FOOT1,@FOOT2,@FOOT3,@FOOT4,@FOOT5,@FOOT6,@FOOT7)", con);
               
                // Each string field passed with AddWithValue must be non-null. A parameter whose
                // value is null is not sent, so the command fails on the missing parameter and
                // control lands in the catch block.
                cmd.Parameters.AddWithValue("@ST_NO", ST_NO);
                cmd.Parameters.AddWithValue("@PG_HEIGHT", PG_HEIGHT);
                cmd.Parameters.AddWithValue("@PG_WIDTH", PG_WIDTH);
                cmd.Parameters.AddWithValue("@IS_MFD_ORDER", IS_MFD_ORDER);
                cmd.Parameters.AddWithValue("@IS_PG_BREAK", IS_PG_BREAK);
                cmd.Parameters.AddWithValue("@HEAD1", HEAD1);
                cmd.Parameters.AddWithValue("@HEAD2", HEAD2);
                cmd.Parameters.AddWithValue("@HEAD3", HEAD3);
                cmd.Parameters.AddWithValue("@HEAD4", HEAD4);
                cmd.Parameters.AddWithValue("@FOOT1", FOOT1);
                cmd.Parameters.AddWithValue("@FOOT2", FOOT2);
                cmd.Parameters.AddWithValue("@FOOT3", FOOT3);
                cmd.Parameters.AddWithValue("@FOOT4", FOOT4);
                cmd.Parameters.AddWithValue("@FOOT5", FOOT5);
                cmd.Parameters.AddWithValue("@FOOT6", FOOT6);
                cmd.Parameters.AddWithValue("@FOOT7", FOOT7);
                cmd.Parameters.AddWithValue("@HEAD_STYL", HEAD_STYL);
                // A null array gets an explicit DBNull parameter typed as Image, since
                // AddWithValue with null would leave @IMG without a value.
                if (IMG == null)
                {
                    SqlParameter par = new SqlParameter("@IMG", SqlDbType.Image);
                    par.Value = System.DBNull.Value;
                    cmd.Parameters.Add(par);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IMG", IMG);
                }

                if (QR == null)
                {
                    SqlParameter par = new SqlParameter("@QR", SqlDbType.Image);
                    par.Value = System.DBNull.Value;
                    cmd.Parameters.Add(par);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@QR", QR);
                }


                cmd.Parameters.AddWithValue("@IS_BLD_HD", IS_BLD_HD);
                cmd.Parameters.AddWithValue("@IS_BLD_FT", IS_BLD_FT);
                cmd.Parameters.AddWithValue("@FIRM_NAME_CLR", FIRM_NAME_CLR);
                cmd.Parameters.AddWithValue("@BORDER_CLR", BORDER_CLR);
                cmd.Parameters.AddWithValue("@BNK_DET", BNK_DET);
                cmd.Parameters.AddWithValue("@IS_SLT_WITH_PRDNMEBIT", IS_SLT_WITH_PRDNMEBIT);
                cmd.Parameters.AddWithValue("@IS_EXP_WITH_PRDNME", IS_EXP_WITH_PRDNME);
                cmd.Parameters.AddWithValue("@IS_MFD_WITH_PRDNAME", IS_MFD_WITH_PRDNAME);
                cmd.Parameters.AddWithValue("@IS_PRDNAME_MULTIL", IS_PRDNAME_MULTIL);
                cmd.Parameters.AddWithValue("@IS_TIME", IS_TIME);
                cmd.Parameters.AddWithValue("@IS_DUEDT", IS_DUEDT);

                con.Open();
                // The cast assumes the key column is an int. If the INSERT throws, this assignment
                // is skipped and ID keeps its earlier value.
                ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e1)
            {
                // Closing here lets the next call on this instance open the connection again; the
                // user then sees the full exception text.
                con.Close();
                MessageBox.Show(e1.ToString());
            }
            return rawAff;
        }

        /// <summary>
        /// Runs the same insert as SaveSPS but leaves out the IMG and QR columns, so the IMG and QR
        /// fields are ignored and those columns get whatever the table supplies for an omitted
        /// column. ID is set the same way, and 0 is returned.
        /// </summary>
        internal int SaveSPS_WithoutImg()
        {
            int rawAff = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SPS(IS_TIME,IS_DUEDT,IS_SLT_WITH_PRDNMEBIT,IS_EXP_WITH_PRDNME,IS_MFD_WITH_PRDNAME,IS_PRDNAME_MULTIL,FIRM_NAME_CLR,BORDER_CLR,BNK_DET,IS_BLD_HD,IS_BLD_FT,HEAD_STYL,ST_NO,PG_HEIGHT,PG_WIDTH,IS_MFD_ORDER,IS_PG_BREAK,HEAD1,HEAD2,HEAD3,HEAD4,FOOT1,FOOT2,FOOT3,FOOT4,FOOT5,FOOT6,FOOT7) OUTPUT INSERTED.ID VALUES(@IS_TIME,@IS_DUEDT,@IS_SLT_WITH_PRDNMEBIT,@IS_EXP_WITH_PRDNME,@IS_MFD_WITH_PRDNAME,@IS_PRDNAME_MULTIL,@FIRM_NAME_CLR,@BORDER_CLR,@BNK_DET,@IS_BLD_HD,@IS_BLD_FT,@HEAD_STYL,@ST_NO,@PG_HEIGHT,@PG_WIDTH,@IS_MFD_ORDER,@IS_PG_BREAK,@HEAD1,@HEAD2,@HEAD3,@HEAD4,@FOOT1,@FOOT2,@FOOT3,@FOOT4,@FOOT5,@FOOT6,@FOOT7)", con);
                cmd.Parameters.AddWithValue("@ST_NO", ST_NO);
                cmd.Parameters.AddWithValue("@PG_HEIGHT", PG_HEIGHT);
                cmd.Parameters.AddWithValue("@PG_WIDTH", PG_WIDTH);
                cmd.Parameters.AddWithValue("@IS_MFD_ORDER", IS_MFD_ORDER);
                cmd.Parameters.AddWithValue("@IS_PG_BREAK", IS_PG_BREAK);
                cmd.Parameters.AddWithValue("@HEAD1", HEAD1);
                cmd.Parameters.AddWithValue("@HEAD2", HEAD2);
                cmd.Parameters.AddWithValue("@HEAD3", HEAD3);
                cmd.Parameters.AddWithValue("@HEAD4", HEAD4);
                cmd.Parameters.AddWithValue("@FOOT1", FOOT1);
                cmd.Parameters.AddWithValue("@FOOT2", FOOT2);
                cmd.Parameters.AddWithValue("@FOOT3", FOOT3);
                cmd.Parameters.AddWithValue("@FOOT4", FOOT4);
                cmd.Parameters.AddWithValue("@FOOT5", FOOT5);
                cmd.Parameters.AddWithValue("@FOOT6", FOOT6);
                cmd.Parameters.AddWithValue("@FOOT7", FOOT7);
                cmd.Parameters.AddWithValue("@HEAD_STYL", HEAD_STYL);
                cmd.Parameters.AddWithValue("@IS_BLD_HD", IS_BLD_HD);
                cmd.Parameters.AddWithValue("@IS_BLD_FT", IS_BLD_FT);
                cmd.Parameters.AddWithValue("@FIRM_NAME_CLR", FIRM_NAME_CLR);
                cmd.Parameters.AddWithValue("@BORDER_CLR", BORDER_CLR);
                cmd.Parameters.AddWithValue("@BNK_DET", BNK_DET);
                cmd.Parameters.AddWithValue("@IS_SLT_WITH_PRDNMEBIT", IS_SLT_WITH_PRDNMEBIT);
                cmd.Parameters.AddWithValue("@IS_EXP_WITH_PRDNME", IS_EXP_WITH_PRDNME);
                cmd.Parameters.AddWithValue("@IS_MFD_WITH_PRDNAME", IS_MFD_WITH_PRDNAME);
                cmd.Parameters.AddWithValue("@IS_PRDNAME_MULTIL", IS_PRDNAME_MULTIL);
                cmd.Parameters.AddWithValue("@IS_TIME", IS_TIME);
                cmd.Parameters.AddWithValue("@IS_DUEDT", IS_DUEDT);

                con.Open();
                ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e1)
            {
                con.Close();
                MessageBox.Show(e1.ToString());
            }
            return rawAff;
        }

        /// <summary>
        /// Overwrites every column of the rows whose key equals ID with the current fields. Returns
        /// the number of rows matched, or 0 if none match or the update throws.
        /// </summary>
        internal int ModifySPS()
        {
            int rawAff = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SPS SET QR=@QR,IS_TIME=@IS_TIME,IS_DUEDT=@IS_DUEDT,IS_SLT_WITH_PRDNMEBIT=@IS_SLT_WITH_PRDNMEBIT,IS_EXP_WITH_PRDNME=@IS_EXP_WITH_PRDNME,IS_MFD_WITH_PRDNAME=@IS_MFD_WITH_PRDNAME,IS_PRDNAME_MULTIL=@IS_PRDNAME_MULTIL,FIRM_NAME_CLR=@FIRM_NAME_CLR,BORDER_CLR=@BORDER_CLR,BNK_DET=@BNK_DET, FOOT5=@FOOT5,FOOT6=@FOOT6,FOOT7=@FOOT7,IS_BLD_HD=@IS_BLD_HD,IS_BLD_FT=@IS_BLD_FT,IMG=@IMG, HEAD_STYL=@HEAD_STYL, ST_NO=@ST_NO,PG_HEIGHT=@PG_HEIGHT,PG_WIDTH=@PG_WIDTH,IS_MFD_ORDER=@IS_MFD_ORDER,IS_PG_BREAK=@IS_PG_BREAK,HEAD1=@HEAD1,HEAD2=@HEAD2,HEAD3=@HEAD3,HEAD4=@HEAD4,FOOT1=@FOOT1,FOOT2=@FOOT2,FOOT3=@FOOT3,FOOT4=@FOOT4 WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@ST_NO", ST_NO);
                cmd.Parameters.AddWithValue("@PG_HEIGHT", PG_HEIGHT);
                cmd.Parameters.AddWithValue("@PG_WIDTH", PG_WIDTH);
                cmd.Parameters.AddWithValue("@IS_MFD_ORDER", IS_MFD_ORDER);
                cmd.Parameters.AddWithValue("@IS_PG_BREAK", IS_PG_BREAK);
                cmd.Parameters.AddWithValue("@HEAD1", HEAD1);
                cmd.Parameters.AddWithValue("@HEAD2", HEAD2);
                cmd.Parameters.AddWithValue("@HEAD3", HEAD3);
                cmd.Parameters.AddWithValue("@HEAD4", HEAD4);
                cmd.Parameters.AddWithValue("@FOOT1", FOOT1);
                cmd.Parameters.AddWithValue("@FOOT2", FOOT2);
                cmd.Parameters.AddWithValue("@FOOT3", FOOT3);
                cmd.Parameters.AddWithValue("@FOOT4", FOOT4);
                cmd.Parameters.AddWithValue("@FOOT5", FOOT5);
                cmd.Parameters.AddWithValue("@FOOT6", FOOT6);
                cmd.Parameters.AddWithValue("@FOOT7", FOOT7);
                cmd.Parameters.AddWithValue("@HEAD_STYL", HEAD_STYL);
                // A null IMG or QR here overwrites the stored value with NULL; there is no update
                // variant that leaves these two columns as they are.
                if (IMG != null)
                {
                    cmd.Parameters.AddWithValue("@IMG", IMG);
                }
                else
                {
                    SqlParameter par = new SqlParameter("@IMG", SqlDbType.Image);
                    par.Value = System.DBNull.Value;
                    cmd.Parameters.Add(par);
                }
                if (QR != null)
                {
                    cmd.Parameters.AddWithValue("@QR", QR);
                }
                else
                {
                    SqlParameter par = new SqlParameter("@QR", SqlDbType.Image);
                    par.Value = System.DBNull.Value;
                    cmd.Parameters.Add(par);
                }
                cmd.Parameters.AddWithValue("@IS_BLD_HD", IS_BLD_HD);
                cmd.Parameters.AddWithValue("@IS_BLD_FT", IS_BLD_FT);
                cmd.Parameters.AddWithValue("@FIRM_NAME_CLR", FIRM_NAME_CLR);
                cmd.Parameters.AddWithValue("@BORDER_CLR", BORDER_CLR);
                cmd.Parameters.AddWithValue("@BNK_DET", BNK_DET);
                cmd.Parameters.AddWithValue("@IS_SLT_WITH_PRDNMEBIT", IS_SLT_WITH_PRDNMEBIT);
                cmd.Parameters.AddWithValue("@IS_EXP_WITH_PRDNME", IS_EXP_WITH_PRDNME);
                cmd.Parameters.AddWithValue("@IS_MFD_WITH_PRDNAME", IS_MFD_WITH_PRDNAME);
                cmd.Parameters.AddWithValue("@IS_PRDNAME_MULTIL", IS_PRDNAME_MULTIL);
                cmd.Parameters.AddWithValue("@IS_TIME", IS_TIME);
                cmd.Parameters.AddWithValue("@IS_DUEDT", IS_DUEDT);

                con.Open();
                rawAff = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e1)
            {
                con.Close();
                MessageBox.Show(e1.ToString());
            }
            return rawAff;
        }

        /// <summary>
        /// Removes the rows whose key equals ID and returns how many were deleted, or 0 when
        /// nothing matched or the delete threw.
        /// </summary>
        internal int DeleteSPS()
        {
            int rawAff = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SPS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                rawAff = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e1)
            {
                con.Close();
                MessageBox.Show(e1.ToString());
            }
            return rawAff;
        }
        /// <summary>
        /// Returns every column of every SPS row. Failures close the connection without any
        /// message, so an empty table can mean either no rows or a failed query.
        /// </summary>
        internal DataTable SelectAllSPS()
        {
            DataTable dtTable = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM SPS", con);
                con.Open();
                SqlDataReader objSdr = cmd.ExecuteReader();
                // DataTable.Load consumes the reader and builds the table's columns from the
                // reader's schema.
                dtTable.Load(objSdr); con.Close();
            }
            catch
            {
                con.Close();
            }
            return dtTable;
        }

        /// <summary>
        /// Fills every field from the first row whose ST_NO matches. It returns nothing, so a
        /// caller can judge success only by whether the fields changed.
        /// </summary>
        internal void GetSPSDetailBy_ST_NO()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,ST_NO,PG_HEIGHT,PG_WIDTH,IS_MFD_ORDER,IS_PG_BREAK,HEAD1,HEAD2,HEAD3,HEAD4,FOOT1,FOOT2,FOOT3,FOOT4,HEAD_STYL,IMG,IS_BLD_HD,IS_BLD_FT,FOOT5,FOOT6,FOOT7,FIRM_NAME_CLR,BORDER_CLR,BNK_DET,IS_SLT_WITH_PRDNMEBIT,IS_EXP_WITH_PRDNME,IS_MFD_WITH_PRDNAME,IS_PRDNAME_MULTIL,IS_TIME,IS_DUEDT,QR FROM SPS WHERE ST_NO=@ST_NO", con);
                cmd.Parameters.AddWithValue("@ST_NO", ST_NO);
                con.Open();
                SqlDataReader objSdr = cmd.ExecuteReader();
                // If no row matches, Read returns false and the first column access below throws.
                // The catch then shows the error, and every field keeps its previous value.
                objSdr.Read();
                // Direct casts assume these columns are non-NULL. A NULL makes the cast throw,
                // which leaves fields assigned before it already updated and the later ones
                // untouched.
                ID = (int)objSdr["ID"];
                ST_NO = (int)objSdr["ST_NO"];
                PG_HEIGHT = (int)objSdr["PG_HEIGHT"];
                PG_WIDTH = (int)objSdr["PG_WIDTH"];
                IS_MFD_ORDER = (bool)objSdr["IS_MFD_ORDER"];
                IS_PG_BREAK = (bool)objSdr["IS_PG_BREAK"];
                // DBNull.ToString returns an empty string, so a NULL text column becomes "" rather
                // than null.
                HEAD1 = objSdr["HEAD1"].ToString();
                HEAD2 = objSdr["HEAD2"].ToString();
                HEAD3 = objSdr["HEAD3"].ToString();
                HEAD4 = objSdr["HEAD4"].ToString();
                FOOT1 = objSdr["FOOT1"].ToString();
                FOOT2 = objSdr["FOOT2"].ToString();
                FOOT3 = objSdr["FOOT3"].ToString();
                FOOT4 = objSdr["FOOT4"].ToString();
                HEAD_STYL = (int)objSdr["HEAD_STYL"];
                // These columns are NULL-checked: a NULL image or QR becomes null and a NULL bold
                // flag becomes false. The flags cast without a check throw instead.
                IMG = (objSdr["IMG"] == DBNull.Value) ? null : (byte[])(objSdr["IMG"]);
                IS_BLD_HD = (objSdr["IS_BLD_HD"] == DBNull.Value) ? false : (bool)(objSdr["IS_BLD_HD"]);
                IS_BLD_FT = (objSdr["IS_BLD_FT"] == DBNull.Value) ? false : (bool)(objSdr["IS_BLD_FT"]);
                FOOT5 = objSdr["FOOT5"].ToString();
                FOOT6 = objSdr["FOOT6"].ToString();
                FOOT7 = objSdr["FOOT7"].ToString();
                FIRM_NAME_CLR = (objSdr["FIRM_NAME_CLR"] == DBNull.Value) ? "" : objSdr["FIRM_NAME_CLR"].ToString();
                BORDER_CLR = (objSdr["BORDER_CLR"] == DBNull.Value) ? "" : objSdr["BORDER_CLR"].ToString();
                BNK_DET = (objSdr["BNK_DET"] == DBNull.Value) ? "" : objSdr["BNK_DET"].ToString();
                IS_SLT_WITH_PRDNMEBIT = (bool)objSdr["IS_SLT_WITH_PRDNMEBIT"];
                IS_EXP_WITH_PRDNME = (bool)objSdr["IS_EXP_WITH_PRDNME"];
                IS_MFD_WITH_PRDNAME = (bool)objSdr["IS_MFD_WITH_PRDNAME"];
                IS_PRDNAME_MULTIL = (bool)objSdr["IS_PRDNAME_MULTIL"];
                IS_TIME = (bool)objSdr["IS_TIME"];
                IS_DUEDT = (bool)objSdr["IS_DUEDT"];
                QR= (objSdr["QR"] == DBNull.Value) ? null : (byte[])(objSdr["QR"]);
                con.Close();
            }
            catch (Exception e1)
            {
                con.Close();
                MessageBox.Show(e1.ToString());
            }
        }

        /// <summary>
        /// Returns true when at least one row has the current ST_NO. A failed query also returns
        /// false, so false alone does not show that no such row exists.
        /// </summary>
        internal bool IsStyleExits()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SPS WHERE ST_NO=@ST_NO", con);
                cmd.Parameters.AddWithValue("@ST_NO", ST_NO);
                con.Open();
                // COUNT(*) comes back as an int, so the cast is exact; for example, two matching
                // rows give 2 > 0 and the method returns true.
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    con.Close();
                    return true;
                }
                else
                {
                    con.Close();
                    return false;
                }
            }
            catch
            {
                con.Close();
                return false;
            }
        }
    }
}
