/*
 * Starts the desktop application. It installs global exception handlers and, unless a setting
 * allows it, refuses a second running copy through a named mutex. It then returns without running
 * any form unless registry activation passes and the expiry date has not passed, and sets a
 * British culture with "/" dates. Next it copies the main, return and sale connection settings
 * into static holders, checks that the main connection opens and, in multi-database mode, picks
 * the working database. Finally it runs the first form that applies: the server settings form
 * after a failed connection or an empty database list, the required-files form when files are
 * missing, otherwise the startup or MDI form.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.ErrorReporting;
using GstBilling.EntryStaticMember;
using GstBilling.Setting;
using GstBilling.Properties;
using System.Data.SqlClient;

namespace GstBilling
{
    internal static class Program
    {
        /// <summary>
        /// Kept in a static field so the named mutex this process created stays referenced, and
        /// owned, while Application.Run keeps Main going.
        /// </summary>
        private static Mutex mutex;

        [STAThread]
        private static void Main()
        {
            // to give priority 

            using (Process p = Process.GetCurrentProcess())
            {
                p.PriorityClass = ProcessPriorityClass.High;
            }


            // Registered before any form exists, so exceptions on the UI thread and unhandled ones
            // elsewhere both end in ShowExceptionDetails.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Both calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool isSingleInstance;

            try
            {
                // When the dual-instance setting is on, no mutex is created and any number of
                // copies may run.
                if (!Settings.Default.IsGstbillingDualInstance)
                {
                    // Because initiallyOwned is true, isSingleInstance comes back false when
                    // another process has already created the mutex. That second copy shows a
                    // message, with its caption chosen by IS_RENDAREN, and leaves Main.
                    mutex = new Mutex(true, "GstBilling", out isSingleInstance);
                    if (!isSingleInstance)
                    {
                        if (clsStaticMember.IS_RENDAREN)
                        {
                            MessageBox.Show("Application Already Running. Please Close It First.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Application Already Running. Please Close It First.", "iLara", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            clsDisplayStaticMember.RESOUL_WIDTH = 0;
            clsDisplayStaticMember.RESOUL_HEIGHT = 0;

            // to give priority 

            try
            {
                using (Process p = Process.GetCurrentProcess())
                {
                    p.PriorityClass = ProcessPriorityClass.High;
                }
            }
            catch
            {
            }

            DateTime SdOutDt;
            int RemaingDays;

            SdOutDt = clsDate.getDateFormStr_British(StaticMember.clsDateStaticMember.SoftExpDt);
            RemaingDays = (int)(SdOutDt - DateTime.Now).TotalDays;

            // Activation is checked before anything else is configured; if it fails, Main ends and
            // no form runs.
            if (!clsRegistry.regIsActive())
            {
                return;
            }

            // Set the culture to en-GB with "/" as date separator.
            if (DateTime.Now.Date <= SdOutDt)
            {
                var cultureinfo = new CultureInfo("en-GB");

                var dateinfo = new DateTimeFormatInfo();
                dateinfo.DateSeparator = "/";
                cultureinfo.DateTimeFormat = dateinfo;

                // The culture is set on Application and on both thread cultures, so formatting and
                // parsing on the UI thread all use it.
                System.Windows.Forms.Application.CurrentCulture = cultureinfo;
                Thread.CurrentThread.CurrentCulture = cultureinfo;
                Thread.CurrentThread.CurrentUICulture = cultureinfo;

                // Set to true when the main connection cannot be opened or no databases are found,
                // which sends the user to fmServer instead of the application.
                bool confActive = false;
                try
                {
                    clsConMember.security = Settings.Default.security;
                    clsConMember.server = Settings.Default.server;
                    clsConMember.id = Settings.Default.id;
                    clsConMember.password = Settings.Default.password;
                    // In single-file mode the database name comes from settings. Otherwise
                    // MasterDb is used for this probe and is replaced below by the first listed
                    // database.
                    if (clsStaticMember.IsSingleFileDatabase)
                    {
                        clsConMember.db = Settings.Default.mainDb;
                    }
                    else
                    {
                        clsConMember.db = clsStaticMember.MasterDb;
                    }

                    // Opened and closed only to prove the settings work; on failure the full
                    // exception text is shown.
                    SqlConnection con = clsConMgr.GetConnecion();
                    con.Open();
                    con.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    confActive = true;
                }

                // The return and sale connection holders are filled the same way but never probed,
                // and a failure there is ignored.
                try
                {
                    clsConMember_Ret.security_Ret = Settings.Default.security_Ret;
                    clsConMember_Ret.server_Ret = Settings.Default.server_Ret;
                    clsConMember_Ret.id_Ret = Settings.Default.id_Ret;
                    clsConMember_Ret.password_Ret = Settings.Default.password_Ret;
                    if (clsStaticMember.IsSingleFileDatabase)
                    {
                        clsConMember_Ret.db_Ret = Settings.Default.mainDb_Ret;
                    }
                    else
                    {
                        clsConMember_Ret.db_Ret = clsStaticMember.MasterDb;
                    }
                }
                catch
                {
                }

                try
                {
                    clsConMember_Sale.security_Sale = Settings.Default.security_Sale;
                    clsConMember_Sale.server_Sale = Settings.Default.server_Sale;
                    clsConMember_Sale.id_Sale = Settings.Default.id_Sale;
                    clsConMember_Sale.password_Sale = Settings.Default.password_Sale;
                    if (clsStaticMember.IsSingleFileDatabase)
                    {
                        clsConMember_Sale.db_Sale = Settings.Default.mainDb_Sale;
                    }
                    else
                    {
                        clsConMember_Sale.db_Sale = clsStaticMember.MasterDb;
                    }
                }
                catch
                {
                }


                if (!clsStaticMember.IsSingleFileDatabase)
                {
                    //getting the list of Databases starting with Main
                    clsStaticMember.dtDbListStartWith_MAIN = clsDbExtension.getAssmentYearByDbName();
                    // An empty list counts as a configuration problem; otherwise the NAME of the
                    // first row becomes the working database.
                    if (clsStaticMember.dtDbListStartWith_MAIN.Rows.Count == 0)
                    {
                        confActive = true;
                    }
                    else
                    {
                        //getting the Assmentyear which will be found on first Row.
                        clsConMember.db = clsStaticMember.dtDbListStartWith_MAIN.Rows[0]["NAME"].ToString();
                    }
                }

                // A configuration problem takes precedence over missing files, and missing files
                // take precedence over starting the application itself.
                if (confActive)
                {
                    Application.Run(new GstBilling.Setting.fmServer());
                }
                else
                {
                    if (clsFileNames.getMissingFileCount() > 0)
                    {
                        Application.Run(new GstBilling.Setting.fmRequiredFile());
                    }
                    else
                    {
                        try
                        {
                            // IS_RENDAREN makes fmStartup the first form, otherwise fmMdi is used;
                            // when that form closes, Main returns.
                            if (clsStaticMember.IS_RENDAREN)
                            {
                                fmStartup f = new fmStartup();
                                Application.Run(f); //our starting point  
                            }
                            else
                            {
                                fmMdi f = new fmMdi();
                                Application.Run(f); //our starting point  
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception that escapes the main form's message loop is shown in
                            // full, and then Main ends.
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
            }
        }


        #region Exception Handling
        //Thread exception handler
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowExceptionDetails(e.Exception);
        }

        //AppDomain unhandled exception handler
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowExceptionDetails(e.ExceptionObject as Exception);
            Thread.CurrentThread.Suspend();
        }

        private static void ShowExceptionDetails(Exception Ex)
        {
            // Both handlers land here. clsErrorReportToLocal receives the full exception text with
            // its stack trace, and this method shows nothing on screen.
            clsErrorReportToLocal.Report(Ex.ToString());
        }

        #endregion
    }
}
