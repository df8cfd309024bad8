using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace GstBilling.DbfReader
{
    /// <summary>
    /// Reads a dBase III table (.dbf) into a DataTable, one column per field under the field's
    /// name. Records marked deleted are left out.
    /// </summary>
    class ParseDBF
    {
        private class DbfField
        {
            public string Name;
            public char Type;
            public int Length;
        }

        /// <summary>
        /// Character fields come as text without their trailing blanks; numeric (N, F) fields as
        /// decimal and dates (D, YYYYMMDD) as DateTime, either DBNull when blank; logical (L)
        /// fields as bool, DBNull when unset. Other field types come as text.
        /// </summary>
        internal static DataTable ReadDBF(string dbfFile)
        {
            DataTable dt = new DataTable();
            using (FileStream fs = new FileStream(dbfFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader br = new BinaryReader(fs))
            {
                // Header: record count at byte 4, header size at 8, record size at 10, then the
                // 32-byte field descriptors from byte 32 up to the 0x0D terminator.
                byte[] header = br.ReadBytes(32);
                int recordCount = BitConverter.ToInt32(header, 4);
                int headerLength = BitConverter.ToInt16(header, 8);
                int recordLength = BitConverter.ToInt16(header, 10);

                List<DbfField> fields = new List<DbfField>();
                while (fs.Position + 32 <= headerLength)
                {
                    byte[] descriptor = br.ReadBytes(32);
                    if (descriptor[0] == 0x0D)
                    {
                        break;
                    }
                    DbfField field = new DbfField();
                    field.Name = Encoding.ASCII.GetString(descriptor, 0, 11).Split('\0')[0].Trim();
                    field.Type = char.ToUpper((char)descriptor[11]);
                    field.Length = descriptor[16];
                    fields.Add(field);

                    Type colType = typeof(string);
                    if (field.Type == 'N' || field.Type == 'F')
                    {
                        colType = typeof(decimal);
                    }
                    else if (field.Type == 'D')
                    {
                        colType = typeof(DateTime);
                    }
                    else if (field.Type == 'L')
                    {
                        colType = typeof(bool);
                    }
                    dt.Columns.Add(field.Name, colType);
                }

                fs.Position = headerLength;
                for (int rec = 0; rec < recordCount; rec++)
                {
                    byte[] record = br.ReadBytes(recordLength);
                    if (record.Length < recordLength)
                    {
                        break;
                    }
                    // The first byte of a record is '*' when it is deleted, a blank otherwise.
                    if (record[0] == '*')
                    {
                        continue;
                    }
                    DataRow dr = dt.NewRow();
                    int pos = 1;
                    for (int f = 0; f < fields.Count; f++)
                    {
                        DbfField field = fields[f];
                        string text = Encoding.Default.GetString(record, pos, field.Length);
                        pos += field.Length;
                        dr[f] = getValue(field.Type, text);
                    }
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        private static object getValue(char type, string text)
        {
            string value = text.Trim();
            switch (type)
            {
                case 'N':
                case 'F':
                    decimal number;
                    if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    return DBNull.Value;
                case 'D':
                    DateTime date;
                    if (DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        return date;
                    }
                    return DBNull.Value;
                case 'L':
                    if (value == "T" || value == "t" || value == "Y" || value == "y")
                    {
                        return true;
                    }
                    if (value == "F" || value == "f" || value == "N" || value == "n")
                    {
                        return false;
                    }
                    return DBNull.Value;
                default:
                    return text.TrimEnd(' ', '\0');
            }
        }
    }
}
