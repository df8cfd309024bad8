using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using Xunit;

namespace GstBilling.Tests
{
    // The start and the core: the screens Program opens, and the shared lookups the entry screens
    // rest on.
    public class CoreTests
    {
        [Fact]
        public void RequiredFileScreenListsTheMissingFiles()
        {
            using (Setting.fmRequiredFile fm = new Setting.fmRequiredFile())
            {
                fm.Show();
                ListBox lst = (ListBox)fm.Controls.Find("lstFiles", true)[0];
                Assert.Equal(clsFileNames.getMissingFileCount(), lst.Items.Count);
                Assert.Contains(clsFileNames.GSTR1_BLANK_FILE, lst.Items.Cast<string>());
                foreach (string file in lst.Items)
                    Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void StateLookupFallsBackToTheDefaultState()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("S_CODE", typeof(int));
            dt.Columns.Add("S_NAME", typeof(string));
            dt.Rows.Add(1, 9, "UTTAR PRADESH");
            dt.Rows.Add(2, 27, "MAHARASHTRA");
            clsStaticMember.dtStateList = dt;

            Assert.Equal(2, clsStaticMember.getStateIdByCode(27));
            Assert.Equal(1, clsStaticMember.getStateIdByCode(99));
            Assert.Equal("MAHARASHTRA", clsStaticMember.getStateNameByCode(27));

            dt.Rows[0].Delete();
            Assert.Equal(0, clsStaticMember.getStateIdByCode(99));
        }

        [Fact]
        public void FirmLookupsTellThePakkaFirmsFromTheEstimateFirm()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("N_NAME", typeof(string));
            dt.Columns.Add("F_STTYPE", typeof(string));
            dt.Columns.Add("IS_PAKKA", typeof(bool));
            dt.Columns.Add("N_GSTIN", typeof(string));
            dt.Rows.Add(4, "FIRST FIRM", "F", true, "09AAAPA0001A1Z1");
            dt.Rows.Add(5, "ESTIMATE", "C", false, "");
            clsStaticMember.dtFirmMain = dt;

            Assert.Equal(4, clsStaticMember.getFirmIdOfFirstPakaa());
            Assert.Equal(5, clsStaticMember.getFirmIdOfEstimate());
            Assert.Equal('C', clsStaticMember.getFirmSttype(5));
            Assert.Equal(4, clsStaticMember.getFirmId("F"));
            Assert.Equal("", clsStaticMember.getFirmName(6));
        }

        [Fact]
        public void ExpiryListKeepsOnlyTheExpiredBatches()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("F_EXPDT", typeof(string));
            dt.Rows.Add("01/20");
            dt.Rows.Add("12/99");
            dt.Rows.Add(DBNull.Value);
            dt.Rows.Add("1/20");

            DataTable expired = clsExpiryWork.removeUnexpired(dt);
            Assert.Single(expired.Rows);
            Assert.Equal("01/20", expired.Rows[0]["F_EXPDT"]);
        }
    }
}
