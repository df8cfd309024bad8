/*
 * Data access for the EINV table, which holds e-invoice connection settings per BNAME_ID. Each
 * method builds a parameterised SqlCommand on the instance's connection, then opens it, runs the
 * command and closes it. On any exception the method closes the connection, shows the exception
 * text in a MessageBox and returns its default: 0, an empty table or false. Callers set the public
 * fields before SaveEINV or ModifyEINV, and set BNAME_ID or ID before the lookups and the delete.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
	public class EINV
	{
		/// <summary>
		/// Created once per instance by clsConMgr.GetConnecion, shared by all methods, and opened
		/// and closed inside each call.
		/// </summary>
		private SqlConnection con = clsConMgr.GetConnecion();

		public int ID;
		public int? BNAME_ID;
		public DateTime? CRDT;
		public DateTime? MODDT;
		public string CLIENT_ID;
		public string CLIENT_SECRET;
		public string GSP_NAME;
		public string ASP_USER_ID;
		public string ASP_PASS;
		public string AUTH_URL;
		public string BASE_URL;
		public string EWB_URL;
		public string CANCEL_EWB_URL;
		public string APL_IRP_URL;
		public string APL_IRP;
		public string APL_USER_NAME;
		public string APL_PASS;
		public string APL_GSTIN;
		public string APL_APP_KEY;
		public string APL_AUTH_TOKEN;
		public string APL_SEK;
		public DateTime? APL_TOKEN_EXP;

		public EINV()
		{
		}

		/// <summary>
		/// Inserts one row from the current fields and returns the affected-row count, 1 on
		/// success. ID is not sent.
		/// </summary>
		internal Int32 SaveEINV()
		{
			int save = 0;
			try
			{
				SqlCommand cmd = new SqlCommand("INSERT INTO EINV(BNAME_ID,CRDT,MODDT,CLIENT_ID,CLIENT_SECRET,GSP_NAME,ASP_USER_ID,ASP_PASS,AUTH_URL,BASE_URL,EWB_URL,CANCEL_EWB_URL,APL_IRP_URL,APL_IRP,APL_USER_NAME,APL_PASS,APL_GSTIN,APL_APP_KEY,APL_AUTH_TOKEN,APL_SEK,APL_TOKEN_EXP) VALUES(@BNAME_ID,@CRDT,@MODDT,@CLIENT_ID,@CLIENT_SECRET,@GSP_NAME,@ASP_USER_ID,@ASP_PASS,@AUTH_URL,@BASE_URL,@EWB_URL,@CANCEL_EWB_URL,@APL_IRP_URL,@APL_IRP,@APL_USER_NAME,@APL_PASS,@APL_GSTIN,@APL_APP_KEY,@APL_AUTH_TOKEN,@APL_SEK,@APL_TOKEN_EXP)", con);
				cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
				// A null date is sent as DBNull.Value, so the column stores NULL.
				cmd.Parameters.AddWithValue("@CRDT",(CRDT != null ? CRDT : (object)DBNull.Value));
				cmd.Parameters.AddWithValue("@MODDT", (MODDT != null ? MODDT : (object)DBNull.Value));
				cmd.Parameters.AddWithValue("@CLIENT_ID", CLIENT_ID);
				cmd.Parameters.AddWithValue("@CLIENT_SECRET", CLIENT_SECRET);
				cmd.Parameters.AddWithValue("@GSP_NAME", GSP_NAME);
				cmd.Parameters.AddWithValue("@ASP_USER_ID", ASP_USER_ID);
				cmd.Parameters.AddWithValue("@ASP_PASS", ASP_PASS);
				cmd.Parameters.AddWithValue("@AUTH_URL", AUTH_URL);
				cmd.Parameters.AddWithValue("@BASE_URL", BASE_URL);
				cmd.Parameters.AddWithValue("@EWB_URL", EWB_URL);
				cmd.Parameters.AddWithValue("@CANCEL_EWB_URL", CANCEL_EWB_URL);
				cmd.Parameters.AddWithValue("@APL_IRP_URL", APL_IRP_URL);
				cmd.Parameters.AddWithValue("@APL_IRP", APL_IRP);
				cmd.Parameters.AddWithValue("@APL_USER_NAME", APL_USER_NAME);
				cmd.Parameters.AddWithValue("@APL_PASS", APL_PASS);
				cmd.Parameters.AddWithValue("@APL_GSTIN", APL_GSTIN);
				cmd.Parameters.AddWithValue("@APL_APP_KEY", APL_APP_KEY);
				// A null token or SEK is sent as DBNull.Value instead of a null parameter value.
				cmd.Parameters.AddWithValue("@APL_AUTH_TOKEN", (object)APL_AUTH_TOKEN ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@APL_SEK", (object)APL_SEK ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@APL_TOKEN_EXP", (APL_TOKEN_EXP == null ? (object)DBNull.Value :APL_TOKEN_EXP));
                
				con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();


			}
			catch (Exception ex)
			{
				con.Close();
				MessageBox.Show(ex.ToString());
			}
			return save;
		}

		/// <summary>
		/// Updates every row whose BNAME_ID matches and returns how many rows changed, so 0 means
		/// there was no row for that BNAME_ID.
		/// </summary>
		internal Int32 ModifyEINV()
		{
			int save = 0;
			try
			{
				SqlCommand cmd = new SqlCommand("UPDATE EINV SET CRDT=@CRDT,MODDT=@MODDT,CLIENT_ID=@CLIENT_ID,CLIENT_SECRET=@CLIENT_SECRET,GSP_NAME=@GSP_NAME,ASP_USER_ID=@ASP_USER_ID,ASP_PASS=@ASP_PASS,AUTH_URL=@AUTH_URL,BASE_URL=@BASE_URL,EWB_URL=@EWB_URL,CANCEL_EWB_URL=@CANCEL_EWB_URL,APL_IRP_URL=@APL_IRP_URL,APL_IRP=@APL_IRP,APL_USER_NAME=@APL_USER_NAME,APL_PASS=@APL_PASS,APL_GSTIN=@APL_GSTIN,APL_APP_KEY=@APL_APP_KEY,APL_AUTH_TOKEN=@APL_AUTH_TOKEN,APL_SEK=@APL_SEK,APL_TOKEN_EXP=@APL_TOKEN_EXP WHERE BNAME_ID=@BNAME_ID", con);
				cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
				cmd.Parameters.AddWithValue("@CRDT",(CRDT != null ? CRDT : (object)DBNull.Value));
				cmd.Parameters.AddWithValue("@MODDT", (MODDT != null ? MODDT : (object)DBNull.Value));
				cmd.Parameters.AddWithValue("@CLIENT_ID", CLIENT_ID);
				cmd.Parameters.AddWithValue("@CLIENT_SECRET", CLIENT_SECRET);
				cmd.Parameters.AddWithValue("@GSP_NAME", GSP_NAME);
				cmd.Parameters.AddWithValue("@ASP_USER_ID", ASP_USER_ID);
				cmd.Parameters.AddWithValue("@ASP_PASS", ASP_PASS);
				cmd.Parameters.AddWithValue("@AUTH_URL", AUTH_URL);
				cmd.Parameters.AddWithValue("@BASE_URL", BASE_URL);
				cmd.Parameters.AddWithValue("@EWB_URL", EWB_URL);
				cmd.Parameters.AddWithValue("@CANCEL_EWB_URL", CANCEL_EWB_URL);
				cmd.Parameters.AddWithValue("@APL_IRP_URL", APL_IRP_URL);
				cmd.Parameters.AddWithValue("@APL_IRP", APL_IRP);
				cmd.Parameters.AddWithValue("@APL_USER_NAME", APL_USER_NAME);
				cmd.Parameters.AddWithValue("@APL_PASS", APL_PASS);
				cmd.Parameters.AddWithValue("@APL_GSTIN", APL_GSTIN);
				cmd.Parameters.AddWithValue("@APL_APP_KEY", APL_APP_KEY);
				cmd.Parameters.AddWithValue("@APL_AUTH_TOKEN", APL_AUTH_TOKEN);
				cmd.Parameters.AddWithValue("@APL_SEK", APL_SEK);
				cmd.Parameters.AddWithValue("@APL_TOKEN_EXP", (APL_TOKEN_EXP != null ? APL_TOKEN_EXP : (object)DBNull.Value));
                

                con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();


			}
			catch (Exception ex)
			{
				con.Close();
				MessageBox.Show(ex.ToString());
			}
			return save;
		}

		/// <summary>
		/// Removes the row with the current ID and returns 0 when no row has that ID.
		/// </summary>
		internal Int32 DeleteEINV()
		{
			int save = 0;
			try
			{
				SqlCommand cmd = new SqlCommand("DELETE FROM EINV WHERE ID=@ID", con);
				cmd.Parameters.AddWithValue("@ID", ID);
				con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();


			}
			catch (Exception ex)
			{
				con.Close();
				MessageBox.Show(ex.ToString());
			}
			return save;
		}

		/// <summary>
		/// Loads every column of every row. On failure the empty DataTable created above is
		/// returned.
		/// </summary>
		internal DataTable SelectAllEINV()
		{
			DataTable dt = new DataTable();
			try
			{
				SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,CRDT,MODDT,CLIENT_ID,CLIENT_SECRET,GSP_NAME,ASP_USER_ID,ASP_PASS,AUTH_URL,BASE_URL,EWB_URL,CANCEL_EWB_URL,APL_IRP_URL,APL_IRP,APL_USER_NAME,APL_PASS,APL_GSTIN,APL_APP_KEY,APL_AUTH_TOKEN,APL_SEK,APL_TOKEN_EXP FROM EINV", con);
				con.Open();
				SqlDataReader dr = cmd.ExecuteReader();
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
		/// Fills this instance from the first row whose BNAME_ID matches.
		/// </summary>
		internal void GetEINVDetailBy_BNAME_ID()
		{
			try
			{

				SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,CRDT,MODDT,CLIENT_ID,CLIENT_SECRET,GSP_NAME,ASP_USER_ID,ASP_PASS,AUTH_URL,BASE_URL,EWB_URL,CANCEL_EWB_URL,APL_IRP_URL,APL_IRP,APL_USER_NAME,APL_PASS,APL_GSTIN,APL_APP_KEY,APL_AUTH_TOKEN,APL_SEK,APL_TOKEN_EXP FROM EINV WHERE BNAME_ID=@BNAME_ID", con);
				cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
				con.Open();
				SqlDataReader dr = cmd.ExecuteReader();
				dr.Read();
				// Ordinals follow the SELECT column order: index 1 is BNAME_ID through index 21
				// for APL_TOKEN_EXP. Any change to the column list must shift these indexes to
				// match. DBNull in a string column becomes "" through ToString.
				this.BNAME_ID = (int)dr[1];
				// A NULL creation date in the table loads as null, like MODDT below.
				this.CRDT = (dr[2] != DBNull.Value ? (DateTime?)dr[2] : null);
				this.MODDT = (dr[3] != DBNull.Value ? (DateTime?)dr[3] : null);
				this.CLIENT_ID = dr[4].ToString();
				this.CLIENT_SECRET = dr[5].ToString();
				this.GSP_NAME = dr[6].ToString();
				this.ASP_USER_ID = dr[7].ToString();
				this.ASP_PASS = dr[8].ToString();
				this.AUTH_URL = dr[9].ToString();
				this.BASE_URL = dr[10].ToString();
				this.EWB_URL = dr[11].ToString();
				this.CANCEL_EWB_URL = dr[12].ToString();
				this.APL_IRP_URL = dr[13].ToString();
				this.APL_IRP = dr[14].ToString();
				this.APL_USER_NAME = dr[15].ToString();
				this.APL_PASS = dr[16].ToString();
				this.APL_GSTIN = dr[17].ToString();
				this.APL_APP_KEY = dr[18].ToString();
				this.APL_AUTH_TOKEN = dr[19].ToString();
				this.APL_SEK = dr[20].ToString();
				this.APL_TOKEN_EXP = (dr[21] != DBNull.Value ? (DateTime?)dr[21] : null);
				con.Close();


			}
			catch (Exception ex)
			{
				con.Close();
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Counts rows for the current BNAME_ID and returns true when at least one exists, which
		/// tells whether ModifyEINV has a row to change.
		/// </summary>
		internal Boolean IsBname_Id_Exits()
		{
			bool save = false;
			try
			{
				SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM EINV WHERE BNAME_ID=@BNAME_ID", con);
				cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
				con.Open();
				// COUNT returns an int in SQL Server, so the direct cast holds; no matching row
				// gives 0 and so false.
				int count = (int)cmd.ExecuteScalar();
				if (count > 0) save = true;
				con.Close();


			}
			catch (Exception ex)
			{
				con.Close();
				MessageBox.Show(ex.ToString());
			}
			return save;
		}
	}
}
