using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.AppClass
{
    /// <summary>
    /// Text of a table's rows for the data files: one line a row, the values joined by "|" as in
    /// the files' header lines.
    /// </summary>
    class clsCsvWork
    {
        internal static string getCsvStr(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                sb.AppendLine(string.Join("|", dr.ItemArray.Select(v => v.ToString())));
            }
            return sb.ToString();
        }
    }
}
