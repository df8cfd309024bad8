using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Properties;
using Xunit;

namespace GstBilling.Tests
{
    // The start behind Program's expiry and activation checks: what Program sets (the server
    // settings, the year databases), fmStartup's login on a company database made by the program's
    // own scripts, and the main window it opens.
    [Collection("Database")]
    public class StartTests : IDisposable
    {
        private const string Db = "MAIN_2099_00";

        // Answers the message boxes (the closing question with No) and keeps their text.
        private readonly Timer answer = new Timer { Interval = 50 };
        private readonly List<string> messages = new List<string>();

        public StartTests()
        {
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    string text = string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string));
                    messages.Add(text);
                    f.DialogResult = text.Contains("Close Application") ? DialogResult.No : DialogResult.Yes;
                }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Stop();
            answer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is fmMdi || f is fmStartup).ToList())
            {
                if (f is fmMdi)
                    Application.RemoveMessageFilter((fmMdi)f);
                f.Dispose();
            }
        }

        // The company database made by the program's scripts, and what Program sets: the server
        // settings, the year databases, the newest of them.
        internal static void MakeCompanyDatabase()
        {
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            Setting.clsCreateDb.server = Settings.Default.server;
            Setting.clsCreateDb.security = Settings.Default.security;
            Setting.clsCreateDb.userId = Settings.Default.id;
            Setting.clsCreateDb.password = Settings.Default.password;
            Setting.clsCreateDb.db = Db;
            Setting.clsCreateDb.createDb();

            clsConMember.security = Settings.Default.security;
            clsConMember.server = Settings.Default.server;
            clsConMember.id = Settings.Default.id;
            clsConMember.password = Settings.Default.password;
            clsConMember.db = clsStaticMember.MasterDb;
            clsStaticMember.dtDbListStartWith_MAIN = clsDbExtension.getAssmentYearByDbName();
            clsConMember.db = clsStaticMember.dtDbListStartWith_MAIN.Rows[0]["NAME"].ToString();
            Assert.Equal(Db, clsConMember.db);
        }

        // Program looks for its files beside itself (Application.StartupPath), which under the test
        // host is the host's folder: clsFileNames is pointed at the test assembly's folder, where the
        // build puts them beside GstBilling.exe as it does beside the program.
        internal static void FilesBesideProgram()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            foreach (FieldInfo f in typeof(clsFileNames).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)))
                f.SetValue(null, ((string)f.GetValue(null)).Replace(Application.StartupPath, dir));
        }

        // The company database, then ADMIN's login through fmStartup with today's backup taken:
        // the main window it opens.
        internal static fmMdi LogIn()
        {
            MakeCompanyDatabase();
            Properties.Settings.Default.DailyAutoBackupDate = DateTime.Now.Date;
            fmStartup fm = new fmStartup();
            fm.Show();
            ((Button)fm.Controls.Find("btnLogin", true)[0]).PerformClick();
            return Application.OpenForms.OfType<fmMdi>().Single();
        }

        [Fact]
        public void StartupLogsInAndOpensTheMainWindowWhoseMenusOpenScreens()
        {
            MakeCompanyDatabase();
            // Every file that Program checks stands beside it, so it opens fmStartup, not
            // fmRequiredFile.
            FilesBesideProgram();
            Assert.Equal(0, clsFileNames.getMissingFileCount());
            // Voucher > Sale > Retail Sale ticked for ADMIN, as User-Wise Menu Configuration saves it.
            new MENU { EMP_ID = clsQueryClass.ExecuteScalerInt("SELECT ID FROM EMP WHERE E_NAME='ADMIN'"), TYP = EntryStaticMember.clsMenuEntryMember.TYP_SUB_2, MENU_NME = "retailSaleToolStripMenuItem", IS_HIDE = true }.SaveMENU();
            // Today's backup counts as taken, so the main window's daily backup worker shows no
            // message box of its own thread.
            Properties.Settings.Default.DailyAutoBackupDate = DateTime.Now.Date;
            fmStartup fm = new fmStartup();
            fm.Show();
            // The data script's first user, ADMIN, with its empty password.
            TextBox txtPassword = (TextBox)fm.Controls.Find("txtPassword", true)[0];
            txtPassword.Text = "WRONG";
            ((Button)fm.Controls.Find("btnLogin", true)[0]).PerformClick();
            Assert.Equal("Wrong Password.", fm.Controls.Find("lblStatus", true)[0].Text);
            Assert.Empty(Application.OpenForms.OfType<fmMdi>());
            txtPassword.Text = "";
            ((Button)fm.Controls.Find("btnLogin", true)[0]).PerformClick();

            fmMdi mdi = Application.OpenForms.OfType<fmMdi>().Single();
            Assert.True(clsStaticMember.IsLogin);
            Assert.Equal("ADMIN", clsStaticMember.objEmp.E_NAME);
            Assert.Equal("Year : 2026-2027", mdi.LblAssessment);
            Assert.Equal(new[] { "Master", "Voucher", "Day Book", "Reports", "Listing", "Inventory", "Special Management", "GST Reports", "List", "Help" },
                mdi.MdiMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray());
            // The item ticked for him is hidden, the one beside it not.
            ToolStripMenuItem sale = mdi.MdiMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Name == "saleToolStripMenuItem");
            Assert.False(sale.DropDownItems["retailSaleToolStripMenuItem"].Available);
            Assert.True(sale.DropDownItems["wholeSaleLocalToolStripMenuItem"].Available);

            // A menu item opens its screen as a child of the main window, with a tab of its own.
            ToolStripMenuItem party = mdi.MdiMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "partyMasterToolStripMenuItem");
            party.PerformClick();
            Form child = mdi.MdiChildren.Single();
            Assert.IsType<Master.fmPartyMaster>(child);
            TabControl tabs = mdi.Controls.OfType<TabControl>().Single();
            Assert.Equal(1, tabs.TabCount);
        }

        [Fact]
        public void ModuleSwitchedOffInApplicationSettingsLeavesTheMenu()
        {
            MakeCompanyDatabase();
            // Self Breakage unticked on Special Management > Application Settings.
            using (Setting.fmApplicationSetting set = new Setting.fmApplicationSetting())
            {
                set.Show();
                ((CheckBox)set.Controls.Find("chkSlfBrkg", true)[0]).Checked = false;
                ((Button)set.Controls.Find("btnSave", true)[0]).PerformClick();
            }
            Properties.Settings.Default.DailyAutoBackupDate = DateTime.Now.Date;
            fmStartup fm = new fmStartup();
            fm.Show();
            ((Button)fm.Controls.Find("btnLogin", true)[0]).PerformClick();

            // At the login its Voucher item is hidden, the next module's not.
            ToolStripItemCollection voucher = ((ToolStripMenuItem)Application.OpenForms.OfType<fmMdi>().Single().MdiMenuStrip.Items[1]).DropDownItems;
            Assert.False(voucher["selfBreakageToolStripMenuItem"].Available);
            Assert.True(voucher["unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem"].Available);
        }
    }
}
