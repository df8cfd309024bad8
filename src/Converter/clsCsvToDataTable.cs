/*
 * Reads tagged CSV text back into a DataTable, one trimmed, non-blank line at a time, choosing
 * what to do by the first character. A T line stores the type codes used by the next C line, and a
 * C line adds the columns. An R line adds a data row, while H and F lines collect their text in
 * hList and fList. The three lists keep growing across calls on the same instance. Any exception
 * is written to the console, and the table built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace GstBilling.Converter {
    class clsCsvToDataTable {

        internal System.Collections.Generic.List<string> hList = new List<string>();
        internal System.Collections.Generic.List<string> fList = new List<string>();
        internal System.Collections.Generic.List<string> tList = new List<string>();

        internal DataTable Csv(string fileName) {
            DataTable dt = new DataTable();
            try {
                DataRow dr; string sHeaders, sFooters;
                StreamReader srFile = new StreamReader(fileName);
                string line1 = null;
                string[] currentLine1 = null, typeLine1 = null;

                while ((line1 = srFile.ReadLine()) != null) {
                    line1 = line1.Trim();
                    if (line1 != "") {
                        currentLine1 = line1.Split(',');
                        // Field 0 is the tag, so field i fills column i-1. For example, "R,1,Soap"
                        // puts "1" in column 0 and "Soap" in column 1.
                        if (line1[0] == 'R') {
                            dr = dt.NewRow();
                            for (int i = 1; i < currentLine1.Length; i++) {
                                // Extra or unconvertible fields are dropped silently, so a row
                                // with more values than columns still loads partially. A date
                                // column takes dd/MM/yyyy, with or without its time, day first.
                                DateTime date;
                                try { dr[i - 1] = dt.Columns[i - 1].DataType == typeof(DateTime) && DateTime.TryParseExact(currentLine1[i], new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" }, null, System.Globalization.DateTimeStyles.None, out date) ? (object)date : currentLine1[i]; } catch { }
                            }
                            dt.Rows.Add(dr);
                        } else if (line1[0] == 'H') {
                            // Remove(0, 2) drops the tag and its comma but keeps any later commas,
                            // so "H,A, B" is stored as "A, B".
                            sHeaders = line1.Remove(0, 2);
                            hList.Add(sHeaders);
                        } else if (line1[0] == 'F') {
                            sFooters = line1.Remove(0, 2);
                            fList.Add(sFooters);
                        } else if (line1[0] == 'C') {
                            for (int i = 1; i < currentLine1.Length; i++) {
                                // Only the code D gives a DateTime column. Every other code, such
                                // as N0, N1 or C, gives a string column. Index i matches the same
                                // position on the T line.
                                if (typeLine1[i].Trim() == "D") {
                                    dt.Columns.Add(currentLine1[i], typeof(DateTime));
                                }
                                else {
                                    dt.Columns.Add(currentLine1[i]);
                                }
                            }
                        } else if (line1[0] == 'T') {
                            typeLine1 = line1.Split(',');
                            for (int i = 1; i < typeLine1.Length; i++) {
                                // The tag is left out, so tList[0] is the first column's type
                                // code.
                                tList.Add(typeLine1[i]);
                            }
                        }
                    }
                }
                srFile.Close();
                return dt;
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                return dt;
            } 
        }
    }
}
