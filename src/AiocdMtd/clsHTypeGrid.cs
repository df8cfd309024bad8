using System.Data;
using System.Text;

namespace GstBilling.AiocdMtd
{
    class clsHTypeGrid
    {
        /// <summary>
        /// Writes each row of the section's table as one line, its columns in order separated by
        /// pipes, between the section's head and foot lines.
        /// </summary>
        internal static StringBuilder AddGridData(StringBuilder sb, DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string[] values = new string[dt.Columns.Count];
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    values[j] = dt.Rows[i][j].ToString();
                }
                sb.AppendLine(string.Join("|", values));
            }
            return sb;
        }
    }
}
