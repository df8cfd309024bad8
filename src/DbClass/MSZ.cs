/*
 * Stores and queries MSZ rows, each holding MOB, TXT, creation and sent dates, a response text, a
 * type and an optional schedule date. Each method opens the shared connection, runs one
 * parameterised command and closes it again. The public fields are both the input to a command and
 * the output of a lookup, so they must be set before a call. Any exception is shown in a message
 * box, and the method then returns 0 or an empty (or partly loaded) table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
 public class MSZ
{
SqlConnection con = clsConMgr.GetConnecion();

public int ID;
public string MOB;
public string TXT;
public DateTime CRDT;
public DateTime? SNT_DT;
public string RSP;
public string TYP;
public DateTime? SCH_DT;
public DateTime ENDDT;

//Save Function
internal int SaveMSZ()
 {
 // This holds the rows affected, so 1 means one row was inserted and 0 means none was inserted or
 // the insert failed.
 int save = 0;
 try
	{
	SqlCommand cmd = new SqlCommand("INSERT INTO " +
										"MSZ(" +
										"SCH_DT," +
										"TYP," +
										"MOB," +
										"TXT," +
										"CRDT," +
										"SNT_DT," +
										"RSP" +
										") VALUES(" +
										"@SCH_DT," +
										"@TYP," +
										"@MOB," +
										"@TXT," +
										"@CRDT," +
										"@SNT_DT," +
										"@RSP" +
										")", con);
	cmd.Parameters.AddWithValue("@MOB",MOB);				
	cmd.Parameters.AddWithValue("@TXT",TXT);				
	cmd.Parameters.AddWithValue("@CRDT",CRDT);
	// A null nullable date is sent as DBNull, so the column is stored as SQL NULL.
	cmd.Parameters.AddWithValue("@SNT_DT", (SNT_DT == null) ? (object)DBNull.Value : (object)SNT_DT);				
	cmd.Parameters.AddWithValue("@RSP",RSP);			
	cmd.Parameters.AddWithValue("@TYP",TYP);		
	cmd.Parameters.AddWithValue("@SCH_DT", (SCH_DT == null) ? (object)DBNull.Value : (object)SCH_DT);			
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
internal int ModifyMSZ()
{
int save = 0;
try
	{
	SqlCommand cmd = new SqlCommand("UPDATE " +
										"MSZ SET " +
										"TYP=@TYP," +
										"MOB=@MOB," +
										"TXT=@TXT," +
										"CRDT=@CRDT," +
										"SNT_DT=@SNT_DT," +
										"RSP=@RSP" +
										" WHERE " +
										"ID=@ID", con);
	cmd.Parameters.AddWithValue("@ID",ID);				
	cmd.Parameters.AddWithValue("@MOB",MOB);			
	cmd.Parameters.AddWithValue("@TXT",TXT);			
	cmd.Parameters.AddWithValue("@CRDT",CRDT);
	cmd.Parameters.AddWithValue("@SNT_DT", (SNT_DT == null) ? (object)DBNull.Value : (object)SNT_DT);				
	cmd.Parameters.AddWithValue("@RSP",RSP);			
	cmd.Parameters.AddWithValue("@TYP",TYP);	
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
internal int DeleteMSZ()
{
int save = 0;
try
	{
	SqlCommand cmd = new SqlCommand("DELETE FROM MSZ" + " WHERE " + "ID=@ID",con);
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


internal DataTable SelectAllMSZ()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT " +
										"* " +
										" FROM MSZ", con);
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



/// <summary>
/// A row is due when its schedule is empty or not later than the current local time, it has no sent
/// date, and its RSP is null or empty.
/// </summary>
internal DataTable SelectAllMSZ_Unsent()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT " +
										"* " +
										" FROM MSZ " +
										" WHERE (SCH_DT IS NULL OR SCH_DT<=@SCH_DT) AND (SNT_DT IS NULL) AND (RSP IS NULL OR RSP='')", con);
	cmd.Parameters.AddWithValue("@SCH_DT", DateTime.Now);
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



/// <summary>
/// SCH_DT is not read here, so the field keeps whatever it held before the call.
/// </summary>
internal void GetMSZDetailByID()
 {
try
	{
	SqlCommand cmd=new SqlCommand("SELECT ID,MOB,TXT,CRDT,SNT_DT,RSP,TYP FROM MSZ WHERE ID=@ID",con);
  	cmd.Parameters.AddWithValue("@ID",ID);
	con.Open();
	SqlDataReader sdr =cmd.ExecuteReader();
	// If no row matches, Read returns false and the next access throws. The catch then shows it
	// and leaves the fields unchanged.
	sdr.Read();
	 MOB =sdr[1].ToString();
	 TXT =sdr[2].ToString();
	 // A NULL CRDT makes this cast throw, which ends up in the catch.
	 CRDT = (DateTime)sdr[3];
	 SNT_DT = sdr[4]== DBNull.Value? (DateTime?)null: (DateTime)sdr[4];
	 RSP =sdr[5].ToString();
	 TYP =sdr[6].ToString();
	con.Close();
	}
catch(Exception ex)
	{
	con.Close();
	MessageBox.Show(ex.ToString());
	}
 }


/// <summary>
/// Set CRDT and ENDDT as the start and end of the range first. BETWEEN includes both ends, so an
/// ENDDT at midnight leaves out later times on that day.
/// </summary>
internal DataTable SelectAllMSZ_BetweenDate_Sent()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT " +
										"* " +
										" FROM MSZ" +
										" WHERE SNT_DT IS NOT NULL AND (CRDT BETWEEN @CRDT AND @ENDDT)", con);
	cmd.Parameters.AddWithValue("@CRDT", CRDT);
	cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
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


internal DataTable SelectAllMSZ_BetweenDate_UnSent()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT " +
										"* " +
										" FROM MSZ " +
										" WHERE (SNT_DT IS NULL) AND (RSP='') AND (CRDT BETWEEN @CRDT AND @ENDDT)", con);
	cmd.Parameters.AddWithValue("@CRDT", CRDT);
	cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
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



internal DataTable SelectAllMSZ_BetweenDate_UnSent_Error()
 {
 DataTable dtbl = new DataTable();
 try
	{
	SqlCommand cmd = new SqlCommand("SELECT " +
										"* " +
										" FROM MSZ " +
										" WHERE (SNT_DT IS NULL) AND (RSP!='') AND (CRDT BETWEEN @CRDT AND @ENDDT)", con);
	cmd.Parameters.AddWithValue("@CRDT", CRDT);
	cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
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
