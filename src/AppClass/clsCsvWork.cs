using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace GstBilling.AppClass
{
    /// <summary>
    /// CSV files and text: a comma separated file with a header line read into a table, and a
    /// table's rows written for the data files, one line a row, the values joined by "|" as in the
    /// files' header lines.
    /// </summary>
    class clsCsvWork
    {
        internal static DataTable ConvertCSVtoDataTable(string filePath)
        {
            DataTable dt = new DataTable();
            string[] lines = File.ReadAllLines(filePath);
            if (lines.Length == 0)
                return dt;
            foreach (string header in lines[0].Split(','))
            {
                dt.Columns.Add(header.Trim().Trim('"'));
            }
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "")
                    continue;
                string[] values = lines[i].Split(',');
                DataRow dr = dt.NewRow();
                for (int j = 0; j < dt.Columns.Count && j < values.Length; j++)
                {
                    dr[j] = values[j].Trim().Trim('"');
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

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
