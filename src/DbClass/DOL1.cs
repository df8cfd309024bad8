/*
 * Reads and writes DOL1 rows through one SqlConnection each instance takes from clsConMgr when
 * created. Callers set the public fields first: the save, modify, delete and detail methods read
 * them as parameters, and GetDOL1DetailByID writes results back into them. Each method opens the
 * connection, runs one command and closes it, also in a bare catch, so any failure yields 0 or an
 * empty table instead of an exception.
 */
using System;


using System.Data;

using System.Data.SqlClient;

namespace GstBilling.DbClass
{
	public class DOL1{

		SqlConnection con = clsConMgr.GetConnecion();

		public int ID;

		public string F_MFD;

		public string F_SERIAL;

		internal int SaveDOL1(){

			int result = 0;

		    try{

				SqlCommand cmd = new SqlCommand("INSERT INTO DOL1(ID,F_MFD,F_SERIAL) VALUES(@ID,@F_MFD,@F_SERIAL)",con);

				cmd.Parameters.AddWithValue("@ID",ID);

				cmd.Parameters.AddWithValue("@F_MFD",F_MFD);

				// A null F_SERIAL is sent as DBNull so the column is stored as SQL NULL.
				cmd.Parameters.AddWithValue("@F_SERIAL",(object) F_SERIAL ?? DBNull.Value);

				con.Open();

				result = cmd.ExecuteNonQuery();

				con.Close();

			}catch{ con.Close();}

			return result;

		}

		internal int UpdateDol1WithNewMfd(){

			int result = 0;

		    try{

				// Adds one row per distinct F_MFD in PMS not yet present in DOL1, filling only
				// that column; result is the count of added rows.
				SqlCommand cmd = new SqlCommand("INSERT INTO DOL1(F_MFD)  SELECT DISTINCT F_MFD FROM PMS WHERE F_MFD NOT IN (SELECT F_MFD FROM DOL1)",con);

				con.Open();

				result = cmd.ExecuteNonQuery();

				con.Close();

			}catch{ con.Close();}

			return result;

		}

		internal int ModifyDOL1(){

			int result = 0;

		    try{

				SqlCommand cmd = new SqlCommand("UPDATE DOL1 SET F_SERIAL=@F_SERIAL WHERE ID=@ID",con);

				cmd.Parameters.AddWithValue("@ID",ID);

				cmd.Parameters.AddWithValue("@F_SERIAL",(object) F_SERIAL ?? DBNull.Value);

				con.Open();

				result = cmd.ExecuteNonQuery();

				con.Close();

			}catch{ con.Close();}

			return result;

		}

		internal int DeleteDOL1(){

			int result = 0;

		    try{

				SqlCommand cmd = new SqlCommand("DELETE FROM DOL1 WHERE ID=@ID",con);

				cmd.Parameters.AddWithValue("@ID",ID);

				con.Open();

				result = cmd.ExecuteNonQuery();

				con.Close();

			}catch{ con.Close();}

			return result;

		}

		internal DataTable SelectAllDOL1(){

			DataTable dt = new DataTable();

		    try{

				SqlCommand cmd = new SqlCommand("SELECT ID,F_MFD,F_SERIAL FROM DOL1",con);

				con.Open();

				SqlDataReader sdr = cmd.ExecuteReader();

				dt.Load(sdr);

				con.Close();

			}catch{ con.Close();}

			return dt;

		}

		internal void GetDOL1DetailByID(){

		    try{

				SqlCommand cmd = new SqlCommand("SELECT F_MFD,F_SERIAL FROM DOL1 WHERE ID=@ID",con);

				cmd.Parameters.AddWithValue("@ID",ID);

				con.Open();

				SqlDataReader sdr = cmd.ExecuteReader();

				// With no matching row Read returns false and sdr[0] throws, so the catch leaves
				// both fields unchanged.
				sdr.Read();

				F_MFD = sdr[0].ToString();

				// A NULL column arrives as DBNull, whose ToString gives an empty string rather
				// than null.
				F_SERIAL = sdr[1].ToString();

				con.Close();

			}catch{ con.Close();}

		}


	}

}
