using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// The sale lines summed for the GST returns (GSTR-1 B2CS and HSN, the HSN sale summaries) and
    /// the e-way bill. A line's taxable value is F_CGSTAMT on a local line and F_IGSTAMT on an IGST
    /// line (the other is 0); F_IGSTRATE holds the whole GST rate on both. Uncancelled bills of
    /// the firm type F_STTYPE, kind F_WHATTODO, dated F_DATE to ENDDT; billType is a list such as
    /// 'A','B'.
    /// </summary>
    public partial class SPT
    {
        const string GST_FROM = " FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL=@F_CANCEL AND SPT.F_STTYPE=@F_STTYPE AND SPT.F_WHATTODO=@F_WHATTODO AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND SBT.F_BILLTYPE IN (";

        SqlCommand gstCommand(string select, string billType, string tail)
        {
            SqlCommand cmd = new SqlCommand("", con);
            cmd.CommandText = select + GST_FROM + RPT.AddInParameters(cmd, "BILLTYPE", billType) + ")" + tail;
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@F_CANCEL", false);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO ?? System.DBNull.Value);
            cmd.Parameters.AddWithValue("@STDT", F_DATE);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
            return cmd;
        }

        /// <summary>
        /// B2C (sale invoice) lines of local bills summed by rate.
        /// </summary>
        internal DataTable getB2CSGstr1(string billType)
        {
            SqlCommand cmd = gstCommand("SELECT SPT.F_IGSTRATE AS Rate, SUM(SPT.F_CGSTAMT) AS [Taxable Value], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]",
                billType, " AND SBT.BIL_TAXABL=@BIL_TAXABL GROUP BY SPT.F_IGSTRATE");
            cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV);
            return getTable(cmd);
        }

        /// <summary>
        /// B2C (sale invoice) lines of IGST bills summed by the party's state (its STATLST id, as
        /// text) and rate.
        /// </summary>
        internal DataTable getB2CSGstr1_Igst(string billType)
        {
            SqlCommand cmd = gstCommand("SELECT CAST(AMS.STATE_CD AS NVARCHAR(32)) AS [Place Of Supply], SPT.F_IGSTRATE AS Rate, SUM(SPT.F_IGSTAMT) AS [Taxable Value], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]",
                billType, " AND SBT.BIL_TAXABL=@BIL_TAXABL GROUP BY AMS.STATE_CD, SPT.F_IGSTRATE");
            cmd.CommandText = cmd.CommandText.Replace(" WHERE ", " INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE ");
            cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV);
            return getTable(cmd);
        }

        /// <summary>
        /// Lines summed by HSN code and rate, for tax invoices, sale invoices or both, of the party
        /// AMS_ID (all parties when it is null or 0).
        /// </summary>
        internal DataTable getHSNGstr1(string billType, clsSbtEntryMember.InvType enumInvType)
        {
            string tail = " GROUP BY SPT.F_HSN, SPT.F_IGSTRATE ORDER BY HSN, Rate";
            if (enumInvType != clsSbtEntryMember.InvType.BOTH)
            {
                tail = " AND SBT.BIL_TAXABL=@BIL_TAXABL" + tail;
            }
            if (AMS_ID != null && AMS_ID != 0)
            {
                tail = " AND SBT.AMS_ID=@AMS_ID" + tail;
            }
            SqlCommand cmd = gstCommand("SELECT SPT.F_HSN AS HSN, SUM(SPT.S_QNT) AS [Total Quantity], SUM(SPT.AMOUNT) AS [Total Value], SPT.F_IGSTRATE AS Rate, " +
                "SUM(SPT.F_CGSTAMT+SPT.F_IGSTAMT) AS [Taxable Value], SUM(SPT.F_IGST) AS [Integrated Tax Amount], SUM(SPT.F_CGST) AS [Central Tax Amount], " +
                "SUM(SPT.F_SGST) AS [State/UT Tax Amount], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]", billType, tail);
            cmd.Parameters.AddWithValue("@BIL_TAXABL", enumInvType == clsSbtEntryMember.InvType.TAX_INV ? clsSbtEntryMember.BIL_TAXABL_TAX_INV : clsSbtEntryMember.BIL_TAXABL_SALE_INV);
            cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? System.DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// The bill SBT_ID summed by HSN code: its value, to find the bill's main HSN.
        /// </summary>
        internal DataTable getHsnWithValue()
        {
            SqlCommand cmd = new SqlCommand("SELECT F_HSN AS HSN, SUM(F_CGSTAMT+F_IGSTAMT) AS [Total Value] FROM SPT WHERE SBT_ID=@SBT_ID GROUP BY F_HSN", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? System.DBNull.Value);
            return getTable(cmd);
        }
    }
}
