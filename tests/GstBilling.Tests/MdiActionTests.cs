using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using Xunit;

namespace GstBilling.Tests
{
    // What the main window does itself once logged in: its keys (read through a message loop as
    // typed), the Help menu's actions, the year label's menu, the closing checks.
    [Collection("Database")]
    public class MdiActionTests : IDisposable
    {
        private readonly Timer watch = new Timer { Interval = 50 };
        // The text of each message box shown, answered Yes unless the text is in answerNo.
        private readonly List<string> messages = new List<string>();
        private readonly List<string> answerNo = new List<string>();
        // The file the next open-file dialog picks.
        private string pickFile;
        private readonly fmMdi mdi;

        public MdiActionTests()
        {
            watch.Tick += (s, e) => answer();
            watch.Start();
            mdi = StartTests.LogIn();
        }

        public void Dispose()
        {
            watch.Dispose();
            fmMdi.IsClosingChecked = true;
            // The main window's key filter goes with it, also when the test closed it.
            Application.RemoveMessageFilter(mdi);
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is fmMdi || f is fmStartup || f is Calculator.fmCalculator).ToList())
                f.Dispose();
        }

        private void answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    string text = string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string));
                    messages.Add(text);
                    f.DialogResult = answerNo.Any(text.Contains) ? DialogResult.No : DialogResult.Yes;
                }
                else if (f is Tools.fmAssesmentYearSwitch && f.Visible)
                {
                    messages.Add(f.Text);
                    f.Close();
                }
                else if (f.GetType().Name == "DialogForm" && pickFile != null)
                    MessageBoxWatch.TypeFileName(f, ref pickFile);
            }
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        // Xvfb has no window manager to give a window the keyboard: the X focus is set on the
        // form, so that keys sent go to it as to the window the user works in.
        private static void focus(Form form)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
            XCloseDisplay(display);
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        // A key pressed on a control: its key-down and key-up messages posted as the keyboard
        // would (Mono's SendKeys sends Y for {F10}), and read inside a message loop, so that they
        // pass the message filters and the forms' own key handling (ProcessCmdKey, dialog keys)
        // as in a running program; Mono's DoEvents dispatches them without that step.
        private static void press(Control target, Keys key)
        {
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            MethodInfo post = xplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            Type msg = post.GetParameters()[1].ParameterType;
            loop(() =>
            {
                post.Invoke(null, new object[] { target.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)key, IntPtr.Zero });
                post.Invoke(null, new object[] { target.Handle, Enum.ToObject(msg, 0x101), (IntPtr)(int)key, IntPtr.Zero });
            });
        }

        private static void loop(Action send)
        {
            using (ApplicationContext context = new ApplicationContext())
            using (Timer t = new Timer { Interval = 20 })
            {
                int ticks = 0;
                t.Tick += (s, e) =>
                {
                    if (ticks++ == 0)
                        send();
                    else if (ticks > 8)
                    {
                        t.Stop();
                        context.ExitThread();
                    }
                };
                t.Start();
                Application.Run(context);
            }
        }

        private ToolStripMenuItem item(string name)
        {
            return (ToolStripMenuItem)mdi.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mdi);
        }

        [Fact]
        public void CalculatorKeyOpensTheCalculatorAndLeavesItsResult()
        {
            Master.fmPartyMaster party = new Master.fmPartyMaster { MdiParent = mdi };
            party.Show();
            Control box = party.Controls.Find("txtName", true)[0];
            focus(mdi);
            box.Focus();
            press(box, Keys.F10);
            Calculator.fmCalculator cal = Application.OpenForms.OfType<Calculator.fmCalculator>().Single();
            Assert.True(cal.Visible);
            focus(cal);
            Control expr = cal.Controls.Find("txtExpr", true)[0];
            expr.Text = "12.5*4+10";
            press(expr, Keys.Enter);
            Assert.True(cal.IsDisposed);
            Assert.Equal("60", clsStaticMember.CAL_RESULT);
            // The main window then asks user32's GetFocus for the focused box to paste the result
            // in; Mono has no user32, so that step ends in its error message here.
        }

        [Fact]
        public void MenuKeysDropTheMenusDownAndEnterAndUpMoveBetweenFields()
        {
            // On a screen Enter goes to the next field and Up back to the one before; F2 is the
            // screen's own, F11 switches the year.
            focus(mdi);
            Master.fmPartyMaster party = new Master.fmPartyMaster { MdiParent = mdi };
            party.Show();
            Control name = party.Controls.Find("txtName", true)[0];
            Control head = party.Controls.Find("cmbHead", true)[0];
            Control address = party.Controls.Find("txtAdr", true)[0];
            name.Focus();
            press(name, Keys.Enter);
            Assert.True(head.Focused);
            address.Focus();
            press(address, Keys.Up);
            Assert.True(head.Focused);
            press(head, Keys.F2);
            Assert.False(item("masterToolStripMenuItem").DropDown.Visible);
            // Any key takes the notice shown on the window away.
            mdi.ShowMessage("Please Wait");
            Control notice = mdi.Controls.OfType<UserControl>().Last();
            press(head, Keys.A);
            Assert.False(notice.Visible);
            // F11 opens the year switch, with the other year databases, while one screen is open.
            clsQueryClassDynmicConn.ExcuteQuery("IF NOT EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = 'MAIN_2094_95') CREATE DATABASE [MAIN_2094_95]", clsConMgr.GetConnecionDynmicPredict("master"));
            press(head, Keys.F11);
            Assert.Equal("Working Year Switch", messages.Single());

            // Enter on a button presses it.
            Tools.fmDownloadOnline download = new Tools.fmDownloadOnline { MdiParent = mdi };
            download.Show();
            Control close = download.Controls.Find("btnClose", true)[0];
            close.Focus();
            press(close, Keys.Enter);
            Assert.True(download.IsDisposed);

            // With no screen open F2 drops the Master menu down.
            party.Close();
            press(mdi, Keys.F2);
            Assert.True(item("masterToolStripMenuItem").DropDown.Visible);
            // Escape takes the menu back, as the user would (it holds the keyboard till then).
            press(mdi, Keys.Escape);
            press(mdi, Keys.Escape);
            Assert.False(item("masterToolStripMenuItem").DropDown.Visible);
        }

        [Fact]
        public void HelpMenuUpdatesTheDatabaseAndOpensTheDownloadScreen()
        {
            // Update Database runs the update script on the company database: a table it makes
            // is made again.
            clsQueryClass.ExcuteQuery("DROP TABLE SBTEXT");
            item("updateDatabaseToolStripMenuItem").PerformClick();
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM SBTEXT"));
            Assert.Contains("Database Updated Successfully.", messages.Single());

            item("remoteSupportToolStripMenuItem").PerformClick();
            Assert.Contains("For Remote Support", messages.Last());

            // Download Update fetches from the FTP server of the setting, this machine, where
            // none runs.
            item("downloadUpdateToolStripMenuItem").PerformClick();
            Tools.fmDownloadOnline download = Assert.IsType<Tools.fmDownloadOnline>(mdi.ActiveMdiChild);
            ((Button)download.Controls.Find("btnDownload", true)[0]).PerformClick();
            Assert.Equal("Unable To Download Update.", download.Controls.Find("lblStatus", true)[0].Text);

            // Database Restore asks before it restores the working database from the file
            // chosen; answered No, nothing more is done.
            string backup = Path.Combine(Path.GetTempPath(), "MDI_RESTORE.BAK");
            File.WriteAllText(backup, "");
            pickFile = backup;
            answerNo.Add("Restore");
            item("databaseRestoreToolStripMenuItem").PerformClick();
            Assert.Equal(3, messages.Count);
            Assert.Contains("Are You Sure Want To Restore MAIN_2099_00 From Selected Backup?", messages.Last());
        }

        [Fact]
        public void HsnListImportKeepsTheStoredCodesWhenTheFileDoesNotReadAndReplacesThemWhenItDoes()
        {
            // A file cut short shows its error and leaves the stored codes; a whole one replaces
            // them.
            clsQueryClass.ExcuteQuery("DELETE FROM HSNLST");
            clsQueryClass.ExcuteQuery("INSERT INTO HSNLST(CODE,TXT) VALUES('3004','MEDICAMENTS')");
            string file = Path.Combine(Path.GetTempPath(), "MDI_HSN.json");
            File.WriteAllText(file, "[{\"c\":\"3003\",\"n\":");
            pickFile = file;
            item("hSNListImportToolStripMenuItem1").PerformClick();
            Assert.Single(messages);
            Assert.Equal("3004", clsQueryClass.getDataTable("SELECT CODE FROM HSNLST").Rows.Cast<System.Data.DataRow>().Single()["CODE"]);

            File.WriteAllText(file, "[{\"c\":\"3003\",\"n\":\"MIXED\"},{\"c\":\"3004\",\"n\":\"MEDICAMENTS\"}]");
            pickFile = file;
            item("hSNListImportToolStripMenuItem1").PerformClick();
            Assert.Contains("2 --> HSN Code Imported Successfully.", messages.Last());
            Assert.Equal(2, clsStaticMember.dtHsnLst.Rows.Count);
        }

        [Fact]
        public void YearLabelMenuSetsTheThemeAndTheMainMenuPicture()
        {
            // The notice label that would cover the year label is hidden.
            Assert.False(((Label)mdi.GetType().GetField("lblMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mdi)).Visible);
            ContextMenuStrip menu = (ContextMenuStrip)mdi.GetType().GetField("contxtMdi", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mdi);
            Panel left = (Panel)mdi.GetType().GetField("mdiLeftPnl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mdi);
            System.Drawing.Image before = left.BackgroundImage;
            item("theme2ToolStripMenuItem").PerformClick();
            Assert.Equal("2", Properties.Settings.Default.mdiLeftRightTheme);
            Assert.NotSame(before, left.BackgroundImage);
            item("theme1ToolStripMenuItem").PerformClick();
            Assert.Equal("1", Properties.Settings.Default.mdiLeftRightTheme);

            // The picture chosen is copied beside the program and its copy kept in the settings.
            string picture = Path.Combine(Path.GetTempPath(), "mdi_picture.jpg");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 4))
                bmp.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            pickFile = picture;
            menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "changeMainMenuPictureToolStripMenuItem").PerformClick();
            string copy = Properties.Settings.Default.mdiImageFullName;
            Assert.Equal(Application.StartupPath, Path.GetDirectoryName(copy));
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(copy));
            File.Delete(copy);
            menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "resetMainMenuPictureToolStripMenuItem").PerformClick();
            Assert.Equal("", Properties.Settings.Default.mdiImageFullName);
        }

        [Fact]
        public void MainMenuPictureIsShownWhenChosenAndAfterTheNextLogin()
        {
            string picture = Path.Combine(Path.GetTempPath(), "mdi_picture_login.jpg");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(6, 4))
                bmp.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            pickFile = picture;
            ContextMenuStrip menu = (ContextMenuStrip)mdi.GetType().GetField("contxtMdi", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mdi);
            menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "changeMainMenuPictureToolStripMenuItem").PerformClick();
            fmMdi next = null;
            try
            {
                Assert.Equal(6, mdi.BackgroundImage.Width);

                // Logged in again, the main window shows it and goes on with its start (the theme).
                Application.RemoveMessageFilter(mdi);
                mdi.Dispose();
                next = StartTests.LogIn();
                Assert.Equal(6, next.BackgroundImage.Width);
                Assert.NotNull(((Panel)next.GetType().GetField("mdiLeftPnl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(next)).BackgroundImage);
            }
            finally
            {
                if (next != null)
                    Application.RemoveMessageFilter(next);
                File.Delete(Properties.Settings.Default.mdiImageFullName);
                Properties.Settings.Default.mdiImageFullName = "";
            }
        }

        [Fact]
        public void ClosingWaitsForTheSaleScreensAndAsksFirst()
        {
            // A sale screen open keeps the window, with no question.
            EntryStaticMember.clsMdiStatic.SALE_OPEN_CNT = 1;
            mdi.Close();
            Assert.Contains("Please Close All Sale Window First.", messages.Single());
            Assert.True(mdi.Visible);

            EntryStaticMember.clsMdiStatic.SALE_OPEN_CNT = 0;
            answerNo.Add("Close Application");
            mdi.Close();
            Assert.Contains("Are You Sure Want To Close Application?", messages.Last());
            Assert.False(mdi.IsDisposed);
            Assert.True(mdi.Visible);

            // Yes closes it; a user on the LAN takes no closing backup.
            answerNo.Clear();
            clsStaticMember.IS_LAN = true;
            try
            {
                Properties.Settings.Default.IsNormalShutdown = false;
                mdi.Close();
                Application.DoEvents();
            }
            finally
            {
                clsStaticMember.IS_LAN = false;
            }
            Assert.Equal(3, messages.Count);
            Assert.False(mdi.Visible);
            Assert.True(Properties.Settings.Default.IsNormalShutdown);
        }

        [Fact]
        public void HelpExitWritesTheClosingBackup()
        {
            // Yes to Help > Exit backs the working database up into the backup folder of the first
            // drive other than the Windows one; with one drive, as here, of the working folder,
            // which is a folder of the test's own (Mono makes that folder with the backslash
            // in its name, and a build of the checkout would find it).
            string work = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "gstbilling_closing_backup")).FullName);
            try
            {
                EntryStaticMember.clsMdiStatic.SALE_OPEN_CNT = 0;
                item("exitToolStripMenuItem").PerformClick();
                for (int i = 0; i < 5; i++)
                    Application.DoEvents();
                Assert.Contains("Are You Sure Want To Close Application?", messages.Single());
                string folder = clsPath.getFirstWithoutWindowsDrive() + clsStaticMember.backupFolderName + "\\";
                string made = Directory.GetFiles(folder).Single(f => f.EndsWith(clsFileNames.getAutoBackupFileNameFull()));
                File.Delete(made);
            }
            finally
            {
                Directory.SetCurrentDirectory(work);
            }
        }
    }
}
