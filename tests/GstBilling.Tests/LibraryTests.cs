/*
 * Writes a small dBase III file byte by byte to a temporary path, then checks that
 * ParseDBF.ReadDBF drops the record flagged as deleted and turns each field into a typed column
 * value, with blank numbers and dates becoming DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using GstBilling.DbfReader;
using Xunit;

namespace GstBilling.Tests
{
    // The program's own libraries: the dBase reader of the dBase imports.
    public class LibraryTests
    {
        // A dBase III file as another program leaves it: VCN C(6), QTY N(8,2), DATE D(8), PAID L(1);
        // three records, the second marked deleted, the third with blank number and date.
        private static string writeDbf()
        {
            // Each row holds a name, a type letter, a width and a decimal count, as strings; the
            // widths 6 + 8 + 8 + 1 plus the one-byte deletion flag give 24-byte records.
            string[,] fieldDefs = { { "VCN", "C", "6", "0" }, { "QTY", "N", "8", "2" }, { "DATE", "D", "8", "0" }, { "PAID", "L", "1", "0" } };
            // Each record must be exactly 24 characters in field order, starting with a space for
            // a live record or an asterisk for a deleted one.
            string[] records =
            {
                " " + "A1    " + "   12.50" + "20240401" + "T",
                "*" + "A2    " + "    3.00" + "20240402" + "F",
                " " + "B7    " + "        " + "        " + "F"
            };
            List<byte> bytes = new List<byte>();
            // The header is a 32-byte preamble, one 32-byte descriptor per field and a terminator
            // byte: 32 + 32 × 4 + 1 = 161.
            short headerLength = (short)(32 + 32 * fieldDefs.GetLength(0) + 1);
            bytes.Add(0x03);
            bytes.AddRange(new byte[] { 124, 4, 1 });
            bytes.AddRange(BitConverter.GetBytes(records.Length));
            bytes.AddRange(BitConverter.GetBytes(headerLength));
            bytes.AddRange(BitConverter.GetBytes((short)records[0].Length));
            // Twenty zero bytes pad the preamble out to 32.
            bytes.AddRange(new byte[20]);
            for (int i = 0; i < fieldDefs.GetLength(0); i++)
            {
                // The name goes at offset 0, the type letter at 11, the width at 16 and the
                // decimals at 17; the other bytes stay zero.
                byte[] descriptor = new byte[32];
                Encoding.ASCII.GetBytes(fieldDefs[i, 0]).CopyTo(descriptor, 0);
                descriptor[11] = (byte)fieldDefs[i, 1][0];
                descriptor[16] = byte.Parse(fieldDefs[i, 2]);
                descriptor[17] = byte.Parse(fieldDefs[i, 3]);
                bytes.AddRange(descriptor);
            }
            bytes.Add(0x0D);
            foreach (string record in records)
            {
                bytes.AddRange(Encoding.ASCII.GetBytes(record));
            }
            bytes.Add(0x1A);
            // A GUID file name keeps runs from colliding.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".DBF");
            File.WriteAllBytes(file, bytes.ToArray());
            return file;
        }

        [Fact]
        public void DbfReaderSkipsDeletedRecordsAndTypesTheFields()
        {
            string file = writeDbf();
            DataTable dt = ParseDBF.ReadDBF(file);
            File.Delete(file);

            // A2 carries the deletion flag, so only two rows come back.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("A1", dt.Rows[0]["VCN"]);
            Assert.Equal(12.50m, dt.Rows[0]["QTY"]);
            Assert.Equal(new DateTime(2024, 4, 1), dt.Rows[0]["DATE"]);
            Assert.Equal(true, dt.Rows[0]["PAID"]);
            Assert.Equal("B7", dt.Rows[1]["VCN"]);
            // The all-space number and date of B7 come back as DBNull rather than as zero or a
            // default date.
            Assert.Equal(DBNull.Value, dt.Rows[1]["QTY"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["DATE"]);
            Assert.Equal(false, dt.Rows[1]["PAID"]);
        }
    }
}
