using System.Data;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    /// <summary>
    /// The purchase lines of the GSTR-2 HSN summary: normal (F_NORMAL) lines of the firm type
    /// F_STTYPE received F_RECDT to ENDDT, summed by HSN code. The taxable value is F_CGSTAMT on a
    /// local line and F_IGSTAMT on an IGST line (the other is 0).
    /// </summary>
    public partial class PPT
    {
        internal DataTable getHsnGstr2()
        {
            SqlCommand cmd = new SqlCommand("SELECT F_HSN AS HSN, SUM(PUR_QNT) AS [Total Quantity], SUM(AMOUNT) AS [Total Value], SUM(F_CGSTAMT+F_IGSTAMT) AS [Taxable Value], " +
                "SUM(F_IGST) AS [Integrated Tax Amount], SUM(F_CGST) AS [Central Tax Amount], SUM(F_SGST) AS [State/UT Tax Amount], ISNULL(SUM(F_TOTCESS),0) AS [Cess Amount] " +
                "FROM PPT WHERE F_STTYPE=@F_STTYPE AND F_NORMAL=@F_NORMAL AND (F_RECDT BETWEEN @STDT AND @ENDDT) GROUP BY F_HSN ORDER BY HSN", con);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE);
            cmd.Parameters.AddWithValue("@F_NORMAL", F_NORMAL);
            cmd.Parameters.AddWithValue("@STDT", F_RECDT);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
            return getTable(cmd);
        }
    }
}
