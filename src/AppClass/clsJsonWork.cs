/*
 * Builds JSON array text from a DataTable by hand. Every cell is written as a quoted string from
 * ToString, so numbers and dates become strings and DBNull becomes "".
 */
using System.Linq;
using System.Text;
using System.Data;

namespace GstBilling.AppClass
{
    class clsJsonWork
    {
        internal static string DataTableToJsonObj(DataTable dt)
        {
            DataSet ds = new DataSet();
            // Merging into a new DataSet copies the rows, so the loops read ds.Tables[0], not dt.
            ds.Merge(dt);
            StringBuilder JsonString = new StringBuilder();
            // A table with no rows returns null, not "[]".
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                JsonString.Append("[");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    JsonString.Append("{");
                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {
                        // Only non-last columns get a trailing comma. Example: columns A, B and
                        // one row (1, x) give [{"A":"1","B":"x"}].
                        if (j < ds.Tables[0].Columns.Count - 1)
                        {
                            JsonString.Append("\"" + ds.Tables[0].Columns[j].ColumnName.ToString() + "\":" + "\"" +
                             ds.Tables[0].Rows[i][j].ToString() + "\",");
                        }
                        else if (j == ds.Tables[0].Columns.Count - 1)
                        {
                            JsonString.Append("\"" + ds.Tables[0].Columns[j].ColumnName.ToString() + "\":" + "\"" +
                             ds.Tables[0].Rows[i][j].ToString() + "\"");
                        }
                    }
                    // The comma after a closing brace is skipped on the last row, so no trailing
                    // comma precedes "]".
                    if (i == ds.Tables[0].Rows.Count - 1)
                    {
                        JsonString.Append("}");
                    }
                    else
                    {
                        JsonString.Append("},");
                    }
                }
                JsonString.Append("]");
                return JsonString.ToString();
            }
            else
                return null;
        }
    }
}
