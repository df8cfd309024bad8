/*
 * Cash book totals and listings read from the FAT table through the fields this class inherits.
 * Before calling, the caller sets F_DATE and F_COMP, plus ENTRY and A_CODE where a method uses
 * them. Every query also filters by the static clsStaticMember.M_ID. Each method opens the
 * inherited connection, runs one query and closes it. If anything throws, the method returns 0 or
 * the table built so far. The sums differ in the day range they cover and in which entry codes
 * they count.
 */
namespace GstBilling.Entry
{
    using GstBilling.AppClass;
    using GstBilling.DbClass;
    using System.Data;
    using System.Data.SqlClient;

    internal class clsCashBookExtension : FAT
    {
        internal decimal getOpeingBalance()
        {
            decimal num = 0M;
            try
            {
                SqlCommand command = new SqlCommand("SELECT AMOUNT FROM FAT WHERE F_DATE<=@F_DATE  AND F_COMP=@F_COMP AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID", this.con);
                command.Parameters.AddWithValue("@F_DATE", base.F_DATE);
                command.Parameters.AddWithValue("@F_COMP", base.F_COMP?.ToString());
                command.Parameters.AddWithValue("@A_CODE", base.A_CODE);
                command.Parameters.AddWithValue("@ENTRY", base.ENTRY);
                command.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                base.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                // Only the first returned row is read. All dates up to and including F_DATE
                // qualify and the query has no ORDER BY, so when several rows match, the amount
                // picked depends on the order the server returns them in.
                reader.Read();
                if (reader.HasRows)
                {
                    // A NULL AMOUNT makes this cast throw, and the catch turns that into a result
                    // of 0.
                    num = (decimal) reader[0];
                }
                base.con.Close();
            }
            catch
            {
                base.con.Close();
            }
            return num;
        }

        internal decimal getTotalAmount()
        {
            decimal num = 0M;
            try
            {
                SqlCommand command = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE=@F_DATE  AND F_COMP=@F_COMP AND ENTRY=@ENTRY AND M_ID=@M_ID", this.con);
                command.Parameters.AddWithValue("@F_DATE", base.F_DATE);
                command.Parameters.AddWithValue("@F_COMP", base.F_COMP?.ToString());
                command.Parameters.AddWithValue("@ENTRY", base.ENTRY);
                command.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                base.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                // SUM always yields exactly one row, so HasRows is true even when nothing matches.
                // The value is then DBNull and the cast throws. Example: with no FAT rows on
                // F_DATE, the method returns 0 rather than an error.
                reader.Read();
                if (reader.HasRows)
                {
                    num = (decimal) reader[0];
                }
                base.con.Close();
            }
            catch
            {
                base.con.Close();
            }
            return num;
        }

        internal decimal getTotalAmountCashBookWork()
        {
            decimal num = 0M;
            try
            {
                // The strict < leaves out F_DATE itself. The ENTRY field on the instance is
                // ignored, and the six cash codes CS, CR, CP, PC, PV and WP are summed instead.
                SqlCommand command = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE<@F_DATE  AND F_COMP=@F_COMP AND (ENTRY IN (@E_CS,@E_CR,@E_CP,@E_PC,@E_PV,@E_WP))  AND M_ID=@M_ID", this.con);
                command.Parameters.AddWithValue("@F_DATE", base.F_DATE);
                command.Parameters.AddWithValue("@F_COMP", base.F_COMP?.ToString());
                command.Parameters.AddWithValue("@E_CS", clsFatStaticMember.CASH_SALE);
                command.Parameters.AddWithValue("@E_CR", clsFatStaticMember.CASH_REALISATION_PAID_AMT);
                command.Parameters.AddWithValue("@E_CP", clsFatStaticMember.CASH_PURCHASE);
                command.Parameters.AddWithValue("@E_PC", clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT);
                command.Parameters.AddWithValue("@E_PV", clsFatStaticMember.CASH_BOOK);
                command.Parameters.AddWithValue("@E_WP", clsFatStaticMember.PARTY_SETTLMENT_MEMO);
                command.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                base.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                if (reader.HasRows)
                {
                    num = (decimal) reader[0];
                }
                base.con.Close();
            }
            catch
            {
                base.con.Close();
            }
            return num;
        }

        internal decimal getTotalAmountOnlyWithoutOpBal()
        {
            decimal num = 0M;
            try
            {
                // Sums every entry on F_DATE except the one in ENTRY. Rows whose ENTRY is NULL are
                // also left out, because != is never true for NULL.
                SqlCommand command = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE=@F_DATE  AND F_COMP=@F_COMP AND ENTRY!=@ENTRY AND M_ID=@M_ID", this.con);
                command.Parameters.AddWithValue("@F_DATE", base.F_DATE);
                command.Parameters.AddWithValue("@F_COMP", base.F_COMP?.ToString());
                command.Parameters.AddWithValue("@ENTRY", base.ENTRY);
                command.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                base.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                if (reader.HasRows)
                {
                    num = (decimal) reader[0];
                }
                base.con.Close();
            }
            catch
            {
                base.con.Close();
            }
            return num;
        }

        internal DataTable getAllCashBookEntry()
        {
            DataTable dataTable = new DataTable();
            try
            {
                // The inner joins drop any FAT row that has no matching AMS account, or whose
                // account has no BAL row. NADR joins name and city with a comma, and it becomes
                // NULL when either part is NULL under SQL Server's default null concatenation.
                SqlCommand command = new SqlCommand("SELECT FAT.ID, FAT.PARTICULAR, FAT.AMOUNT, AMS.A_NAME + ',  ' + AMS.A_CITY AS NADR, AMS.ID AS AMS_ID, FAT.F_BILLNO, BAL.F_SHEDULE FROM  FAT INNER JOIN AMS ON FAT.A_CODE = AMS.ID INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE  ENTRY=@ENTRY AND F_DATE=@F_DATE AND F_COMP=@F_COMP AND FAT.M_ID=@M_ID ORDER BY FAT.ID", this.con);
                command.Parameters.AddWithValue("@ENTRY", base.ENTRY);
                command.Parameters.AddWithValue("@F_DATE", base.F_DATE);
                command.Parameters.AddWithValue("@F_COMP", base.F_COMP?.ToString());
                command.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                base.con.Open();
                SqlDataReader reader = command.ExecuteReader();
                dataTable.Load(reader);
                base.con.Close();
            }
            catch
            {
                base.con.Close();
            }
            return dataTable;
        }
    }
}
