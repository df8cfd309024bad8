/*
 * Maps one SBTEXT row onto public fields and moves it to and from SQL Server. Callers set the
 * fields first, then call one method: Save inserts, Modify rewrites rows by SBT_ID, Delete removes
 * by ID, Get loads the fields from the row matching SBT_ID, and IsSbtExits counts matches. Each
 * method opens the instance's connection, runs one parameterised command and closes it, in the
 * catch too, so the connection is closed between calls. Errors never leave these methods: the
 * caller sees 0, false, an empty table or fields not loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
  public class SBTEXT
  {
    public int ID;
    public int SBT_ID;
    public string ACK_NO;
    public DateTime? ACK_DATE;
    public string IRN;
    public string EWAY_NO;
    public string VEHICLE_NO;
    public string GR_NO;
    public int TRNSPORTER_ID;
    public int SHIP_TO_ID;
    public string PO_NO;
    /// <summary>
    /// Not nullable, so it is always sent as a value; a default DateTime of year 1 falls below the
    /// SqlDbType.DateTime range that AddWithValue infers, and Save or Modify then fails into the
    /// catch.
    /// </summary>
    public DateTime PO_DT;
    public string EWB_SUB_TYPE;
    public string EWB_DOC_TYPE;
    public string EWB_TRNS_MODE;
    /// <summary>
    /// Get turns a NULL column into 0.
    /// </summary>
    public int EWB_DISTANCE;
    public string EWB_TRNS_DOC_NO;
    /// <summary>
    /// Always sent like PO_DT; Get fills it with DateTime.Now when the column is NULL, so a load
    /// followed by Modify writes the load time into that column.
    /// </summary>
    public DateTime EWB_TRNS_DATE;
    public string EWB_TRNS_TXN_TYPE;
    public string EWB_VEHICLE_TYPE;
    public string RCNO;
    public DateTime? RCDT;
    public string VENDER_ID;
    public string PRD_TYP;
    public string BNK_GRNT_DET;
    public string DISPATCH_DET;
    public string OTHER_DET;
    /// <summary>
    /// Taken once per instance; each method opens it and closes it again before returning.
    /// </summary>
    SqlConnection con = clsConMgr.GetConnecion();


    /// <summary>
    /// Returns ExecuteNonQuery's count, 1 for the inserted row; any exception is shown in a message
    /// box and 0 is returned.
    /// </summary>
    internal int SaveSBTEXT()
    {
      int rowEffected = 0;
      try
      {
        SqlCommand cmd = new SqlCommand("INSERT INTO SBTEXT(DISPATCH_DET,OTHER_DET,BNK_GRNT_DET,RCNO,RCDT,VENDER_ID,PRD_TYP,EWB_SUB_TYPE,EWB_DOC_TYPE,EWB_TRNS_MODE,EWB_DISTANCE,EWB_TRNS_DOC_NO,EWB_TRNS_DATE,EWB_TRNS_TXN_TYPE,EWB_VEHICLE_TYPE,PO_NO,PO_DT,SBT_ID,ACK_NO,ACK_DATE,IRN,EWAY_NO,VEHICLE_NO,GR_NO,TRNSPORTER_ID,SHIP_TO_ID) VALUES(@DISPATCH_DET,@OTHER_DET,@BNK_GRNT_DET,@RCNO,@RCDT,@VENDER_ID,@PRD_TYP,@EWB_SUB_TYPE,@EWB_DOC_TYPE,@EWB_TRNS_MODE,@EWB_DISTANCE,@EWB_TRNS_DOC_NO,@EWB_TRNS_DATE,@EWB_TRNS_TXN_TYPE,@EWB_VEHICLE_TYPE,@PO_NO,@PO_DT,@SBT_ID,@ACK_NO,@ACK_DATE,@IRN,@EWAY_NO,@VEHICLE_NO,@GR_NO,@TRNSPORTER_ID,@SHIP_TO_ID)", con);


        cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
        // ACK_NO, IRN, EWAY_NO, VEHICLE_NO, GR_NO and PO_NO get no null mapping, so they must be
        // non-null: a null leaves the parameter without a value and the insert fails into the
        // catch.
        cmd.Parameters.AddWithValue("@ACK_NO", ACK_NO);
        // A null ACK_DATE is mapped to DBNull, like RCDT.
        cmd.Parameters.AddWithValue("@ACK_DATE", ACK_DATE == null ? System.DBNull.Value : (object)ACK_DATE);
        cmd.Parameters.AddWithValue("@IRN", IRN);
        cmd.Parameters.AddWithValue("@EWAY_NO", EWAY_NO);
        cmd.Parameters.AddWithValue("@VEHICLE_NO", VEHICLE_NO);
        cmd.Parameters.AddWithValue("@GR_NO", GR_NO);
        cmd.Parameters.AddWithValue("@TRNSPORTER_ID", TRNSPORTER_ID);
        cmd.Parameters.AddWithValue("@SHIP_TO_ID", SHIP_TO_ID);
        cmd.Parameters.AddWithValue("@PO_NO", PO_NO);
        cmd.Parameters.AddWithValue("@PO_DT", PO_DT);
        // Unset e-way bill strings go in as NULL, and Get reads NULL back as null, so they
        // round-trip unchanged.
        cmd.Parameters.AddWithValue("@EWB_SUB_TYPE", EWB_SUB_TYPE == null ? System.DBNull.Value : (object)EWB_SUB_TYPE);
        cmd.Parameters.AddWithValue("@EWB_DOC_TYPE", EWB_DOC_TYPE == null ? System.DBNull.Value : (object)EWB_DOC_TYPE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_MODE", EWB_TRNS_MODE == null ? System.DBNull.Value : (object)EWB_TRNS_MODE);
        cmd.Parameters.AddWithValue("@EWB_DISTANCE", EWB_DISTANCE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_DOC_NO", EWB_TRNS_DOC_NO == null ? System.DBNull.Value : (object)EWB_TRNS_DOC_NO);
        cmd.Parameters.AddWithValue("@EWB_TRNS_DATE", EWB_TRNS_DATE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_TXN_TYPE", EWB_TRNS_TXN_TYPE == null ? System.DBNull.Value : (object)EWB_TRNS_TXN_TYPE);
        cmd.Parameters.AddWithValue("@EWB_VEHICLE_TYPE", EWB_VEHICLE_TYPE == null ? System.DBNull.Value : (object)EWB_VEHICLE_TYPE);
        // These six text fields store "" instead of NULL, and Get turns NULL into "", so null and
        // empty are not told apart.
        cmd.Parameters.AddWithValue("@RCNO", RCNO == null ? "" : RCNO);
        cmd.Parameters.AddWithValue("@RCDT", RCDT == null ? System.DBNull.Value : (object)RCDT);
        cmd.Parameters.AddWithValue("@VENDER_ID", VENDER_ID == null ? "" : VENDER_ID);
        cmd.Parameters.AddWithValue("@PRD_TYP", PRD_TYP == null ? "" : PRD_TYP);
        cmd.Parameters.AddWithValue("@BNK_GRNT_DET", BNK_GRNT_DET == null ? "" : BNK_GRNT_DET);
        cmd.Parameters.AddWithValue("@DISPATCH_DET", DISPATCH_DET == null ? "" : DISPATCH_DET);
        cmd.Parameters.AddWithValue("@OTHER_DET", OTHER_DET == null ? "" : OTHER_DET);

        con.Open();
        rowEffected = cmd.ExecuteNonQuery();
        con.Close();

      }
      catch (Exception ex)
      {
        // Closing here lets the next call open the same connection again; Close on an already
        // closed connection does nothing.
        con.Close();
        MessageBox.Show(ex.ToString());
      }
      return rowEffected;
    }

    /// <summary>
    /// Uses Save's null mapping and returns the rows changed, so 0 means no row has this SBT_ID yet
    /// or the update failed.
    /// </summary>
    internal int ModifySBTEXT()
    {
      int rowEffected = 0;
      try
      {
        SqlCommand cmd = new SqlCommand("UPDATE SBTEXT SET DISPATCH_DET=@DISPATCH_DET,OTHER_DET=@OTHER_DET,BNK_GRNT_DET=@BNK_GRNT_DET,RCNO=@RCNO,RCDT=@RCDT,VENDER_ID=@VENDER_ID,PRD_TYP=@PRD_TYP,EWB_SUB_TYPE=@EWB_SUB_TYPE,EWB_DOC_TYPE=@EWB_DOC_TYPE,EWB_TRNS_MODE=@EWB_TRNS_MODE,EWB_DISTANCE=@EWB_DISTANCE,EWB_TRNS_DOC_NO=@EWB_TRNS_DOC_NO,EWB_TRNS_DATE=@EWB_TRNS_DATE,EWB_TRNS_TXN_TYPE=@EWB_TRNS_TXN_TYPE,EWB_VEHICLE_TYPE=@EWB_VEHICLE_TYPE,PO_NO=@PO_NO,PO_DT=@PO_DT,ACK_NO=@ACK_NO,ACK_DATE=@ACK_DATE,IRN=@IRN,EWAY_NO=@EWAY_NO,VEHICLE_NO=@VEHICLE_NO,GR_NO=@GR_NO,TRNSPORTER_ID=@TRNSPORTER_ID,SHIP_TO_ID=@SHIP_TO_ID WHERE SBT_ID=@SBT_ID", con);

        cmd.Parameters.AddWithValue("@ACK_NO", ACK_NO);
        cmd.Parameters.AddWithValue("@ACK_DATE", ACK_DATE == null ? System.DBNull.Value : (object)ACK_DATE);
        cmd.Parameters.AddWithValue("@IRN", IRN);
        cmd.Parameters.AddWithValue("@EWAY_NO", EWAY_NO);
        cmd.Parameters.AddWithValue("@VEHICLE_NO", VEHICLE_NO);
        cmd.Parameters.AddWithValue("@GR_NO", GR_NO);
        cmd.Parameters.AddWithValue("@TRNSPORTER_ID", TRNSPORTER_ID);
        cmd.Parameters.AddWithValue("@SHIP_TO_ID", SHIP_TO_ID);

        // SBT_ID is the WHERE key, not ID, so every row sharing this SBT_ID takes the same values.
        cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
        cmd.Parameters.AddWithValue("@PO_NO", PO_NO);
        cmd.Parameters.AddWithValue("@PO_DT", PO_DT);
        cmd.Parameters.AddWithValue("@EWB_SUB_TYPE", EWB_SUB_TYPE == null ? System.DBNull.Value : (object)EWB_SUB_TYPE);
        cmd.Parameters.AddWithValue("@EWB_DOC_TYPE", EWB_DOC_TYPE == null ? System.DBNull.Value : (object)EWB_DOC_TYPE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_MODE", EWB_TRNS_MODE == null ? System.DBNull.Value : (object)EWB_TRNS_MODE);
        cmd.Parameters.AddWithValue("@EWB_DISTANCE", EWB_DISTANCE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_DOC_NO", EWB_TRNS_DOC_NO == null ? System.DBNull.Value : (object)EWB_TRNS_DOC_NO);
        cmd.Parameters.AddWithValue("@EWB_TRNS_DATE", EWB_TRNS_DATE);
        cmd.Parameters.AddWithValue("@EWB_TRNS_TXN_TYPE", EWB_TRNS_TXN_TYPE == null ? System.DBNull.Value : (object)EWB_TRNS_TXN_TYPE);
        cmd.Parameters.AddWithValue("@EWB_VEHICLE_TYPE", EWB_VEHICLE_TYPE == null ? System.DBNull.Value : (object)EWB_VEHICLE_TYPE);
        cmd.Parameters.AddWithValue("@RCNO", RCNO == null ? "" : RCNO);
        cmd.Parameters.AddWithValue("@RCDT", RCDT == null ? System.DBNull.Value : (object)RCDT);
        cmd.Parameters.AddWithValue("@VENDER_ID", VENDER_ID == null ? "" : VENDER_ID);
        cmd.Parameters.AddWithValue("@PRD_TYP", PRD_TYP == null ? "" : PRD_TYP);
        cmd.Parameters.AddWithValue("@BNK_GRNT_DET", BNK_GRNT_DET == null ? "" : BNK_GRNT_DET);
        cmd.Parameters.AddWithValue("@DISPATCH_DET", DISPATCH_DET == null ? "" : DISPATCH_DET);
        cmd.Parameters.AddWithValue("@OTHER_DET", OTHER_DET == null ? "" : OTHER_DET);

        con.Open();
        rowEffected = cmd.ExecuteNonQuery();
        con.Close();
      }
      catch (Exception ex)
      {
        con.Close();
        MessageBox.Show(ex.ToString());
      }
      return rowEffected;
    }


    /// <summary>
    /// ID must be loaded first, for example by Get; unlike Save and Modify, a failure shows no
    /// message and only returns 0.
    /// </summary>
    internal int DeleteSBTEXT()
    {
      int rowEffected = 0;
      try
      {
        SqlCommand cmd = new SqlCommand("DELETE FROM SBTEXT WHERE ID=@ID", con);
        cmd.Parameters.AddWithValue("@ID", ID);

        con.Open();
        rowEffected = cmd.ExecuteNonQuery();
        con.Close();
      }
      catch
      {
        con.Close();

      }
      return rowEffected;
    }
    /// <summary>
    /// On failure the table comes back empty or partly loaded, with no message.
    /// </summary>
    internal DataTable SelectAllSBTEXT()
    {
      DataTable dt = new DataTable();

      try
      {

        SqlCommand cmd = new SqlCommand("SELECT * FROM SBTEXT", con);
        con.Open();
        SqlDataReader dr = cmd.ExecuteReader();
        dt.Load(dr);
        con.Close();

      }
      catch
      {
        con.Close();
      }
      return dt;


    }

    /// <summary>
    /// SBT_ID must be set before the call; the first matching row fills every field.
    /// </summary>
    internal void GetSBTEXTDetailBy_SBT_ID()
    {
      try
      {

        // This column order fixes the ordinals read below; adding or moving a column means
        // shifting every dr[n] index.
        SqlCommand cmd = new SqlCommand("SELECT ID,SBT_ID,ACK_NO,ACK_DATE,IRN,EWAY_NO,VEHICLE_NO,GR_NO,TRNSPORTER_ID,SHIP_TO_ID,PO_NO,PO_DT,EWB_SUB_TYPE,EWB_DOC_TYPE,EWB_TRNS_MODE,EWB_DISTANCE,EWB_TRNS_DOC_NO,EWB_TRNS_DATE,EWB_TRNS_TXN_TYPE,EWB_VEHICLE_TYPE,RCNO,RCDT,VENDER_ID,PRD_TYP,BNK_GRNT_DET,DISPATCH_DET,OTHER_DET  FROM SBTEXT WHERE SBT_ID=@SBT_ID", con);
        cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
        con.Open();

        SqlDataReader dr = cmd.ExecuteReader();
        // Read's result is not checked: with no matching row the dr[0] access throws, the catch
        // shows the error and the fields keep their old values.
        dr.Read();

        // ID, SBT_ID, TRNSPORTER_ID, SHIP_TO_ID and PO_DT are cast directly, so a NULL in one of
        // them throws into the catch with fields loaded only up to that point.
        ID = (int)dr[0];
        SBT_ID = (int)dr[1];
        ACK_NO = dr[2].ToString();
        // A NULL ACK_DATE reads back as null.
        ACK_DATE = dr[3] != DBNull.Value ? (DateTime)dr[3] : (DateTime?)null;
        IRN = dr[4].ToString();
        EWAY_NO = dr[5].ToString();
        VEHICLE_NO = dr[6].ToString();
        GR_NO = dr[7].ToString();
        TRNSPORTER_ID = (int)dr[8];
        SHIP_TO_ID = (int)dr[9];
        PO_NO = dr[10].ToString();
        PO_DT = (DateTime)dr[11];
        EWB_SUB_TYPE = dr[12] == DBNull.Value ? null : dr[12].ToString();
        EWB_DOC_TYPE = dr[13] == DBNull.Value ? null : dr[13].ToString();
        EWB_TRNS_MODE = dr[14] == DBNull.Value ? null : dr[14].ToString();
        EWB_DISTANCE = dr[15] == DBNull.Value ? 0 : (int)dr[15];
        EWB_TRNS_DOC_NO = dr[16] == DBNull.Value ? null : dr[16].ToString();
        EWB_TRNS_DATE = dr[17] == DBNull.Value ? DateTime.Now : (DateTime)dr[17];
        EWB_TRNS_TXN_TYPE = dr[18] == DBNull.Value ? null : dr[18].ToString();
        EWB_VEHICLE_TYPE = dr[19] == DBNull.Value ? null : dr[19].ToString();


        // Mirrors Save: NULL in these text columns reads as "", while the EWB strings above read
        // as null.
        RCNO = dr[20] == DBNull.Value ? "" : dr[20].ToString();
        RCDT = dr[21] != DBNull.Value ? (DateTime)dr[21] : (DateTime?)null;

        VENDER_ID = dr[22] == DBNull.Value ? "" : dr[22].ToString();
        PRD_TYP = dr[23] == DBNull.Value ? "" : dr[23].ToString();
        BNK_GRNT_DET = dr[24] == DBNull.Value ? "" : dr[24].ToString();
        DISPATCH_DET = dr[25] == DBNull.Value ? "" : dr[25].ToString();
        OTHER_DET = dr[26] == DBNull.Value ? "" : dr[26].ToString();

        con.Close();
      }
      catch (Exception ex)
      {
        con.Close();
        MessageBox.Show(ex.ToString());
      }

    }
    /// <summary>
    /// Returns true when one or more rows have this SBT_ID.
    /// </summary>
    internal bool IsSbtExits()
    {
      bool result = false;

      try
      {

        // COUNT without GROUP BY yields exactly one row, so after a successful query HasRows holds
        // and the else branch is not taken.
        SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM SBTEXT WHERE SBT_ID=@SBT_ID", con);
        cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);

        con.Open();
        SqlDataReader dr = cmd.ExecuteReader();
        dr.Read();
        if (dr.HasRows)
        {
          // ID receives the count, not a row ID: two matching rows make ID 2, so reload ID with
          // Get before calling Delete.
          ID = (int)dr[0];
        }
        else
        {
          ID = 0;
        }
        if (ID != 0)
        {
          result = true;
        }

        con.Close();

      }
      catch (Exception ex)
      {
        con.Close();
        MessageBox.Show(ex.ToString());
      }
      return result;
    }




  }

}
