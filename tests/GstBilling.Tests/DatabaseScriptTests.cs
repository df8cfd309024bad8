using System;
using System.Threading;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Setting;
using Xunit;

namespace GstBilling.Tests
{
    // The database scripts: the company database that clsCreateDb makes from the schema and data
    // scripts, the rows the program looks up by fixed codes, and the update scripts run on it.
    [Collection("Database")]
    public class DatabaseScriptTests
    {
        [Fact]
        public void CreateDbMakesACompanyDatabaseThatTheUpdateScriptsRunOn()
        {
            // A year database as the program names them.
            const string db = "MAIN_2025_2026";
            Exception error = null;
            bool done = false;
            // createDb and the table classes show any error in a message box that waits for a
            // click, so the work runs on a thread of its own and a failure ends the test instead.
            var worker = new Thread(() =>
            {
                try
                {
                    CreateAndUpdate(db);
                    done = true;
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }) { IsBackground = true };
            worker.Start();
            Assert.True(worker.Join(TimeSpan.FromMinutes(3)), "a message box is waiting");
            Assert.Null(error);
            Assert.True(done);
        }

        private static void CreateAndUpdate(string db)
        {
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + db + "') DROP DATABASE [" + db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsCreateDb.server = "127.0.0.1";
            clsCreateDb.security = false;
            clsCreateDb.userId = "sa";
            clsCreateDb.password = "";
            clsCreateDb.db = db;
            clsCreateDb.createDb();

            Assert.Equal(db, clsConMember.db);
            Assert.Equal(38, new STATLST().SelectAllSTATLST().Rows.Count);
            Assert.Equal(1, new EMP().getTotalEmpCount());

            // The tables the main window loads at its start, and the lookups by fixed codes that
            // the entries rest on.
            var load = new clsMdiLoad();
            load.fillMic();
            clsStaticMember.M_ID = clsStaticMember.getMaxMid();
            Assert.Equal("2025-2026", clsStaticMember.getAssesmentYear(clsStaticMember.M_ID));
            Assert.Equal(new DateTime(2025, 4, 1), clsStaticMember.getAssesmentStDt(clsStaticMember.M_ID));
            load.fillPrinterByMid();
            load.fillBsetStaticMember();
            MemoryTable.clsPrinterStaticMember.getDetailByBnameId(1);
            Assert.Equal(1, MemoryTable.clsPrinterStaticMember.F_BILSTL);
            load.fillBal();
            Assert.Equal(14, clsStaticMember.dtBal.Rows.Count);
            Assert.Equal(11, clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC));
            load.fillAmsFixIDList();
            Assert.Equal(60049, clsStaticMember.getPartyIdByFixId(60049));
            var ams = new AMS { ID = 60004 };
            ams.GetAMSDetailByID();
            Assert.Equal("ROUNDING OFF A/C", ams.A_NAME);
            // Each under the head the trading and profit and loss accounts read.
            Assert.Equal(clsStaticMember.getBalIdByGlCode(clsBalStaticMember.PROFIT_AND_LOSS_AC), ams.BAL_ID);
            ams = new AMS { ID = 60026 };
            ams.GetAMSDetailByID();
            Assert.Equal(clsStaticMember.getBalIdByGlCode(clsBalStaticMember.TRADING_AC), ams.BAL_ID);

            // The update scripts, each run twice: every change in them is guarded.
            var server = clsConMgrSmo.GetServer();
            foreach (string script in new[] { Properties.Resources.UPDATE_SCR, Properties.Resources.UPDATE_SCR_PURIMPORT_IDENTITY, Properties.Resources.UPDATE_SCR_IDENTITY, Properties.Resources.INDEX_QRY })
            {
                server.ConnectionContext.ExecuteNonQuery(script.Replace("GSTBILL", db));
                server.ConnectionContext.ExecuteNonQuery(script.Replace("GSTBILL", db));
            }
            load.fillSalePrintSetting();
            Assert.Single(clsStaticMember.dtSps.Rows);
            var sps = new SPS { ST_NO = 1 };
            sps.GetSPSDetailBy_ST_NO();
            Assert.Equal(13, new SPSCOL { SPS_ID = sps.ID }.SelectAllSPSCOL_By_SPS_ID().Rows.Count);
        }
    }
}
