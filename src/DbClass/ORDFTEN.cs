/*
 * Stores and queries ORDFTEN order lines. Many lines share one F_ORDNO, each with product, stock,
 * quantities and price fields. The public fields act as both command input and lookup output.
 * Every method opens and closes the shared connection around one command. getNextOrderNo gives the
 * number for a new order, SelectAllORDFTEN_ByNo lists its lines with product names, and
 * getAllOrderList lists the orders. Failures close the connection and return 0 or an empty table.
 * Most methods also show a message box, but the line listing closes the connection without one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
 public class ORDFTEN
	{
		SqlConnection con = clsConMgr.GetConnecion();

		public int ID;
		
		public DateTime F_DATE;
		
		public int F_ORDNO;
		
		public int PMS_ID;
		
		public decimal CL_STK;
		
		public decimal SALE_QNT;
		
		public decimal ORD_QNT;
		
		public decimal F_MRP;
		
		public string F_DEAL;
		
		public decimal F_DISC;
		
		public decimal F_RATE;
		
		public decimal F_AMT;
		
 
		//Save Function
		internal int SaveORDFTEN()
		{
			// This holds the rows affected, so 1 means one line was inserted.
			int save = 0;
			try
				{
				SqlCommand cmd = new SqlCommand("INSERT INTO " +
												"ORDFTEN(" +
												"F_DATE," +
												"F_ORDNO," +
												"PMS_ID," +
												"CL_STK," +
												"SALE_QNT," +
												"ORD_QNT," +
												"F_MRP," +
												"F_DEAL," +
												"F_DISC," +
												"F_RATE," +
												"F_AMT" +
												") VALUES(" +
												"@F_DATE," +
												"@F_ORDNO," +
												"@PMS_ID," +
												"@CL_STK," +
												"@SALE_QNT," +
												"@ORD_QNT," +
												"@F_MRP," +
												"@F_DEAL," +
												"@F_DISC," +
												"@F_RATE," +
												"@F_AMT" +
												")", con);
				cmd.Parameters.AddWithValue("@F_DATE",F_DATE);									
				cmd.Parameters.AddWithValue("@F_ORDNO",F_ORDNO);									
				cmd.Parameters.AddWithValue("@PMS_ID",PMS_ID);									
				cmd.Parameters.AddWithValue("@CL_STK",CL_STK);									
				cmd.Parameters.AddWithValue("@SALE_QNT",SALE_QNT);									
				cmd.Parameters.AddWithValue("@ORD_QNT",ORD_QNT);									
				cmd.Parameters.AddWithValue("@F_MRP",F_MRP);									
				cmd.Parameters.AddWithValue("@F_DEAL",F_DEAL);									
				cmd.Parameters.AddWithValue("@F_DISC",F_DISC);									
				cmd.Parameters.AddWithValue("@F_RATE",F_RATE);									
				cmd.Parameters.AddWithValue("@F_AMT",F_AMT);									
				con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();
				}
			catch(Exception ex)
				{
				con.Close();
				MessageBox.Show(ex.ToString());
				}			
			return save;	
		}
		
		
		//Modify Function
		internal int ModifyORDFTEN()
		{
			int save = 0;
			try
				{
				SqlCommand cmd = new SqlCommand("UPDATE " +
												"ORDFTEN SET " +
												"F_DATE=@F_DATE," +
												"F_ORDNO=@F_ORDNO," +
												"PMS_ID=@PMS_ID," +
												"CL_STK=@CL_STK," +
												"SALE_QNT=@SALE_QNT," +
												"ORD_QNT=@ORD_QNT," +
												"F_MRP=@F_MRP," +
												"F_DEAL=@F_DEAL," +
												"F_DISC=@F_DISC," +
												"F_RATE=@F_RATE," +
												"F_AMT=@F_AMT" +
												" WHERE " +
												"ID=@ID", con);
				cmd.Parameters.AddWithValue("@ID",ID);									
				cmd.Parameters.AddWithValue("@F_DATE",F_DATE);				
				cmd.Parameters.AddWithValue("@F_ORDNO",F_ORDNO);				
				cmd.Parameters.AddWithValue("@PMS_ID",PMS_ID);				
				cmd.Parameters.AddWithValue("@CL_STK",CL_STK);				
				cmd.Parameters.AddWithValue("@SALE_QNT",SALE_QNT);				
				cmd.Parameters.AddWithValue("@ORD_QNT",ORD_QNT);				
				cmd.Parameters.AddWithValue("@F_MRP",F_MRP);				
				cmd.Parameters.AddWithValue("@F_DEAL",F_DEAL);				
				cmd.Parameters.AddWithValue("@F_DISC",F_DISC);				
				cmd.Parameters.AddWithValue("@F_RATE",F_RATE);				
				cmd.Parameters.AddWithValue("@F_AMT",F_AMT);				
				con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();
				}
			catch(Exception ex)
				{
				con.Close();
				MessageBox.Show(ex.ToString());
				}			
			return save;	
		}
		
		
		//Delete Function
		internal int DeleteORDFTEN()
		{
		int save = 0;
			try
				{
				SqlCommand cmd = new SqlCommand("DELETE FROM ORDFTEN" + " WHERE " + "ID=@ID",con);
				cmd.Parameters.AddWithValue("@ID",ID);									
				con.Open();
				save = cmd.ExecuteNonQuery();
				con.Close();
				}
			catch(Exception ex)
				{
				con.Close();
				MessageBox.Show(ex.ToString());
				}			
			return save;	
		}
		
		
/// <summary>
/// The inner join leaves out any line whose PMS_ID has no PMS row. P_NAME and P_PACKING come from
/// that product row.
/// </summary>
internal DataTable SelectAllORDFTEN_ByNo()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT ORDFTEN.ID, ORDFTEN.F_DATE, ORDFTEN.F_ORDNO, ORDFTEN.PMS_ID, ORDFTEN.CL_STK, ORDFTEN.SALE_QNT, ORDFTEN.ORD_QNT, ORDFTEN.F_MRP, ORDFTEN.F_DEAL, ORDFTEN.F_DISC, ORDFTEN.F_RATE, ORDFTEN.F_AMT, PMS.P_NAME, PMS.P_PACKING FROM ORDFTEN INNER JOIN PMS ON ORDFTEN.PMS_ID = PMS.ID WHERE ORDFTEN.F_ORDNO=@F_ORDNO", con);
   	cmd.Parameters.AddWithValue("@F_ORDNO",F_ORDNO);
	con.Open();
	SqlDataReader sdr = cmd.ExecuteReader();
	dtbl.Load(sdr);
	con.Close();
	}
catch
	{
	con.Close();
	}
 return dtbl;
 }

/// <summary>
/// Only the first line read for the order is copied into the fields. The query has no ORDER BY, so
/// which line that is depends on the database.
/// </summary>
internal void GetORDFTENDetailByOrderNo()
 {
 try
	{
	SqlCommand cmd=new SqlCommand("SELECT ID,F_DATE,F_ORDNO,PMS_ID,CL_STK,SALE_QNT,ORD_QNT,F_MRP,F_DEAL,F_DISC,F_RATE,F_AMT FROM ORDFTEN WHERE F_ORDNO=@F_ORDNO",con);
   	cmd.Parameters.AddWithValue("@F_ORDNO",F_ORDNO);
	con.Open();
	SqlDataReader sdr =cmd.ExecuteReader();
	sdr.Read();
	 // These direct casts throw if a column is NULL. The catch then shows the error, and the
	 // fields assigned before that point stay changed.
	 ID = (int)sdr[0];
	 F_DATE = (DateTime)sdr[1];
	 F_ORDNO = (int)sdr[2];
	 PMS_ID = (int)sdr[3];
	 CL_STK = (decimal)sdr[4];
	 SALE_QNT = (decimal)sdr[5];
	 ORD_QNT = (decimal)sdr[6];
	 F_MRP = (decimal)sdr[7];
	 F_DEAL =sdr[8].ToString();
	 F_DISC = (decimal)sdr[9];
	 F_RATE = (decimal)sdr[10];
	 F_AMT = (decimal)sdr[11];
	con.Close();
	}
catch(Exception ex)
	{
	con.Close();
	MessageBox.Show(ex.ToString());
	}
 }
		
/// <summary>
/// The new number is the highest stored F_ORDNO plus 1. An empty table gives MAX NULL, which
/// becomes 1. A highest number of 12 gives 13.
/// </summary>
internal int getNextOrderNo()
 {
 int ordNo = 0;
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT MAX(F_ORDNO) FROM ORDFTEN", con);
	con.Open();
	object val = cmd.ExecuteScalar();
	con.Close();
	// ExecuteScalar returns DBNull rather than null for the MAX of an empty table, so that is the
	// value checked here.
	if (val.GetType() != typeof(DBNull))
		{
		ordNo = (int)val;
		}
	// If the query throws, this step is skipped and 0 is returned.
	ordNo = ordNo + 1;
	}
catch (Exception ex)
	{
	con.Close();
	MessageBox.Show(ex.ToString());
	}

 return ordNo;
 }

 internal DataTable getAllOrderList()
 {
 DataTable dtbl = new DataTable();
 try
	{
	// Style 103 formats the date as dd/mm/yyyy text. DISTINCT applies to the number and that text
	// together, so an order whose lines carry different dates appears once for each date. The
	// newest order numbers come first.
	SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_ORDNO,CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE FROM ORDFTEN ORDER BY F_ORDNO DESC", con);
	con.Open();
	SqlDataReader sdr = cmd.ExecuteReader();
	dtbl.Load(sdr);
	con.Close();
	}
catch(Exception ex)
	{
	con.Close();
	MessageBox.Show(ex.ToString());
	}
 return dtbl;
 }

}
}
