/*
 * Runs the program's own table classes and T-SQL against the SQL Server replacement, checking that
 * rows, column types, string comparisons, scripts and backups behave as on SQL Server. The
 * constructor sets the shared static connection settings in clsConMember. It then drops and
 * recreates the test database through a connection to master and runs the T-SQL schema, so every
 * test starts from two empty tables. Tests save and read through the table classes, the plain SQL
 * helpers, a data adapter built by reflection, or SMO. The Database collection keeps these tests
 * from running in parallel with others that change the same static settings.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GstBilling.DbClass;
using Xunit;

namespace GstBilling.Tests
{
    // The SQL Server replacement (stubs/SqlServer) on PostgreSQL, through the program's own
    // connection, query and table classes. Each run makes its own company database and tables
    // from T-SQL.
    [Collection("Database")]
    public class SqlServerReplacementTests
    {
        /// <summary>
        /// Name of the database rebuilt for every test; xUnit builds a new instance of the class
        /// per test, so the constructor runs each time and no rows carry over between tests.
        /// </summary>
        private const string Db = "GSTTEST_SQLREPL";

        /// <summary>
        /// T-SQL as SQL Server tools script it: bracketed names, GO batch separators, IDENTITY,
        /// clustered key options, money, a named bit default, and a column added only when
        /// sys.columns lacks it. On a fresh database the IF NOT EXISTS branch always runs, so FTA
        /// ends with REF_NO as its last column.
        /// </summary>
        private const string Schema = @"
CREATE TABLE [dbo].[BAL](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[F_HEADS] [nvarchar](100) NULL,
	[F_SHEDULE] [int] NULL,
	[F_FLLON] [char](1) NULL,
 CONSTRAINT [PK_BAL] PRIMARY KEY CLUSTERED
(
	[ID] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]
) ON [PRIMARY]
GO
CREATE TABLE [dbo].[FTA](
	[ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[F_DATE] [datetime] NULL,
	[PARTICULAR] [varchar](max) NULL,
	[AMOUNT] [money] NULL DEFAULT ((0)),
	[IS_ACT] [bit] NOT NULL CONSTRAINT [DF_FTA_IS_ACT] DEFAULT ((1))
)
GO
IF NOT EXISTS (SELECT * FROM sys.columns WHERE object_id = OBJECT_ID(N'[dbo].[FTA]') AND name = 'REF_NO')
    ALTER TABLE [dbo].[FTA] ADD [REF_NO] [nvarchar](20) NULL
GO";

        /// <summary>
        /// The settings go in before any query, as the later calls take server, login and database
        /// from these shared static fields; drop and create go through master, and the schema then
        /// runs on the database just created under the name in db.
        /// </summary>
        public SqlServerReplacementTests()
        {
            clsConMember.server = "127.0.0.1";
            clsConMember.security = false;
            clsConMember.id = "sa";
            clsConMember.password = "";
            clsConMember.db = Db;
            // Dropped first so a database left by an earlier run, with its rows, never reaches the
            // test.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + Db + "') DROP DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsQueryClassDynmicConn.ExcuteQuery("CREATE DATABASE [" + Db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            clsQueryClass.ExcuteQuery(Schema);
        }

        /// <summary>
        /// Looks up a SqlClient type by full name in the assembly that holds clsConMgr; the true
        /// argument makes GetType throw on an unknown name, so a wrong name fails the test at once
        /// instead of yielding null.
        /// </summary>
        private static Type SqlClientType(string name)
        {
            return typeof(clsConMgr).Assembly.GetType("System.Data.SqlClient." + name, true);
        }

        [Fact]
        public void TableClassSavesReadsChangesAndDeletesRows()
        {
            var bal = new BAL { F_HEADS = "CAPITAL", F_SHEDULE = 1, F_FLLON = 'L' };
            // SaveBAL returns the number of rows written, so 1 for each insert.
            Assert.Equal(1, bal.SaveBAL());
            bal = new BAL { F_HEADS = "BANK", F_SHEDULE = 4, F_FLLON = 'A' };
            Assert.Equal(1, bal.SaveBAL());
            // With schedules 1 and 4 saved, the next schedule is 5, one past the highest; after
            // the change to 7 below it becomes 8.
            Assert.Equal(5, new BAL().getNextShedule());

            DataTable all = new BAL().SelectAllBAL();
            // Columns come back in table order and ID as int, which the cast on the next line
            // needs.
            Assert.Equal(new[] { "ID", "F_HEADS", "F_SHEDULE", "F_FLLON" }, all.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(int), all.Columns["ID"].DataType);
            // DataTable.Select filters in memory; the generated ID is not known ahead, so it is
            // taken from the matching row.
            int id = (int)all.Select("F_HEADS = 'BANK'")[0]["ID"];

            var read = new BAL { ID = id };
            read.GetBALDetailByID();
            Assert.Equal("BANK", read.F_HEADS);
            Assert.Equal(4, read.F_SHEDULE);
            Assert.Equal('A', read.F_FLLON);

            read.F_HEADS = "BANK ACCOUNTS";
            read.F_SHEDULE = 7;
            Assert.Equal(1, read.ModifyBAL());
            // get_Id_Head lists heads in name order, so the renamed head now sorts before the
            // other.
            Assert.Equal(new[] { "BANK ACCOUNTS", "CAPITAL" }, new BAL().get_Id_Head().Rows.Cast<DataRow>().Select(r => (string)r["F_HEADS"]));
            Assert.Equal(8, new BAL().getNextShedule());

            // A second delete of the same ID finds nothing and returns 0, leaving only the first
            // saved row.
            Assert.Equal(1, read.DeleteBAL());
            Assert.Equal(0, read.DeleteBAL());
            Assert.Single(new BAL().SelectAllBAL().Rows);
        }

        [Fact]
        public void PartyMasterRowsInTheCompanyDatabaseFromTheProgramsScripts()
        {
            const string company = "GSTTEST_COMPANY";
            // The company database is dropped first so the scripts below start with no database of
            // that name.
            clsQueryClassDynmicConn.ExcuteQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + company + "') DROP DATABASE [" + company + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            // The schema and data scripts go to the server through SMO as clsCreateDb sends them.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test output folder, one parent at a time, until it reaches the
            // folder holding GstBilling.csproj; the scripts sit under its src/Properties/Scripts.
            while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "GstBilling.csproj")))
            {
                dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
            }
            foreach (string script in new[] { "GSTBILL_SCRIPT_ONLY.sql", "GSTBILL_DATA_ONLY.sql" })
            {
                string sql = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "src", "Properties", "Scripts", script));
                // Only the bracketed name is replaced in these two scripts, so text containing
                // GSTBILL without brackets is left as it is.
                clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(sql.Replace("[GSTBILL]", "[" + company + "]"));
            }
            // Queries through clsQueryClass from here on read the company database.
            clsConMember.db = company;
            // The update scripts run at every start, so a second run finds everything in place.
            for (int run = 0; run < 2; run++)
            {
                // The update scripts have every GSTBILL replaced, bracketed or not, and run twice;
                // the counts below stay at 1 only if the second run adds no row and no second
                // index.
                foreach (string script in new[] { "UPDATE_SCR.sql", "UPDATE_SCR_IDENTITY.sql", "UPDATE_SCR_PURIMPORT_IDENTITY.sql", "INDEX_QRY.sql" })
                {
                    string sql = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "src", "Properties", "Scripts", script));
                    clsConMgrSmo.GetServer().ConnectionContext.ExecuteNonQuery(sql.Replace("GSTBILL", company));
                }
            }
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM SPS"));
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM sys.indexes WHERE name = N'IX_SBT_AMS_ID'"));

            // Every field is filled, so one save covers text, dates, money, bit and int columns
            // together.
            var ams = new AMS
            {
                M_ID = 1, BAL_ID = 2, A_NAME = "SHREE MEDICALS", A_ADR = "MAIN ROAD", A_CITY = "PUNE", A_DIST = "PUNE", A_AREA = "CAMP",
                A_DUEDT = 30, A_DL_NO = "DL1", A_DL_NO2 = "DL2", A_DL_VAL = new DateTime(2027, 3, 31), A_GSTIN = "27AAPFU0939F1ZV", A_OTHRID = "",
                A_PH_OFF = "", A_MOBILE = "9800000000", A_EMAIL = "", A_PIN = "411001", A_RET_DL_NO = "", A_RET_DL_NO2 = "",
                A_RET_DL_VAL = new DateTime(2027, 3, 31), A_OPBAL = 1500.25m, A_LIMIT = 0, A_FOODLIC = "", STATE_CD = 27, IS_TCS = true, IS_ACT = true
            };
            // SaveAMS_GetId returns the new identity, so any positive value shows the insert
            // happened.
            int id = ams.SaveAMS_GetId();
            Assert.True(id > 0);

            var read = new AMS { ID = id };
            read.GetAMSDetailByID();
            Assert.Equal("SHREE MEDICALS", read.A_NAME);
            Assert.Equal(30, read.A_DUEDT);
            Assert.Equal(new DateTime(2027, 3, 31), read.A_DL_VAL);
            Assert.Equal(1500.25m, read.A_OPBAL);
            Assert.True(read.IS_TCS);
            // IS_DISTRB and PARTY_TYP are never set here; they read back as false and W.
            Assert.False(read.IS_DISTRB);
            Assert.Equal("W", read.PARTY_TYP);

            read.A_NAME = "SHREE MEDICAL STORES";
            read.IS_TCS = false;
            Assert.Equal(1, read.ModifyAMS());
            // The raw query finds the row only with the new name and IS_TCS stored as 0.
            Assert.Equal("SHREE MEDICAL STORES", clsQueryClass.ExecuteScalerString("SELECT A_NAME FROM AMS WHERE IS_TCS = 0 AND ID = " + id));
            // DeleteAMS(false) reports one row; the count query confirms the row is gone.
            Assert.Equal(1, read.DeleteAMS(false));
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM AMS WHERE ID = " + id));
        }

        [Fact]
        public void DataAdapterFillsAndCommandBuilderSavesTable()
        {
            // One row is inserted by SQL so Fill has a single known row to load.
            clsQueryClass.ExcuteQuery("INSERT INTO BAL(F_HEADS,F_SHEDULE) VALUES('SUNDRY DEBTORS',2)");
            using (var con = clsConMgr.GetConnecion())
            {
                // The replacement's types are named through the program's assembly, as the
                // framework's System.Data holds types of the same names.
                var da = (DbDataAdapter)Activator.CreateInstance(SqlClientType("SqlDataAdapter"), "SELECT * FROM BAL", con);
                // Building a command builder on the adapter gives Update the insert and update
                // commands it needs for changed and added rows.
                var cb = (DbCommandBuilder)Activator.CreateInstance(SqlClientType("SqlCommandBuilder"), da);
                var dt = new DataTable();
                da.Fill(dt);
                Assert.Single(dt.Rows);
                Assert.Equal("SUNDRY DEBTORS", dt.Rows[0]["F_HEADS"]);

                // One changed row and one added row, so Update reports 2 and the table then sums 3
                // + 9 = 12 over 2 rows.
                dt.Rows[0]["F_SHEDULE"] = 3;
                DataRow row = dt.NewRow();
                row["F_HEADS"] = "STOCK";
                row["F_SHEDULE"] = 9;
                dt.Rows.Add(row);
                Assert.Equal(2, da.Update(dt));
            }
            Assert.Equal(12m, clsQueryClass.ExecuteScalerDecimal("SELECT SUM(F_SHEDULE) FROM BAL"));
            Assert.Equal(2, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM BAL"));
        }

        [Fact]
        public void TransactSqlOfTheProgramRuns()
        {
            int id;
            using (var con = clsConMgr.GetConnecion())
            {
                var cmd = con.CreateCommand();
                // OUTPUT INSERTED.ID makes ExecuteScalar return the new identity; AMOUNT goes in
                // as text and has to convert to money.
                cmd.CommandText = "INSERT INTO FTA(F_DATE,PARTICULAR,AMOUNT,REF_NO) OUTPUT INSERTED.ID VALUES(@F_DATE,@PARTICULAR,@AMOUNT,@REF_NO)";
                cmd.Parameters.AddWithValue("@F_DATE", new DateTime(2024, 3, 5));
                cmd.Parameters.AddWithValue("@PARTICULAR", "Cash, Sale");
                cmd.Parameters.AddWithValue("@AMOUNT", "150.50");
                cmd.Parameters.AddWithValue("@REF_NO", "R1");
                con.Open();
                id = (int)cmd.ExecuteScalar();
                // The same command runs again with two values changed, so its second identity is
                // one past the first.
                cmd.Parameters["@F_DATE"].Value = new DateTime(2024, 4, 1);
                cmd.Parameters["@REF_NO"].Value = "R2";
                Assert.Equal(id + 1, (int)cmd.ExecuteScalar());
                con.Close();
            }
            // Only the second row becomes inactive, which the IS_ACT checks below rely on.
            clsQueryClass.ExcuteQuery("UPDATE FTA SET IS_ACT=0 WHERE REF_NO='R2'");

            // Style 103 gives day/month/year with a four-digit year; TOP 1 with ORDER BY picks the
            // earlier row.
            Assert.Equal("05/03/2024", clsQueryClass.ExecuteScalerString("SELECT TOP 1 CONVERT(VARCHAR(10),F_DATE,103) FROM FTA ORDER BY F_DATE"));
            // Bracketed names, TOP (1), + concatenation and ISNULL together give the inactive
            // row's reference, a colon and its text.
            Assert.Equal("R2: Cash, Sale", clsQueryClass.ExecuteScalerString("SELECT TOP (1) [REF_NO] + ': ' + ISNULL(PARTICULAR,'') FROM [dbo].[FTA] WHERE IS_ACT = 0"));
            // LIKE 'cash%' matches the capitalised text as a case-insensitive collation does, and
            // both references have LEN 2, so the sum is 150.50 × 2 = 301.
            Assert.Equal(301m, clsQueryClass.ExecuteScalerDecimal("SELECT SUM(AMOUNT) FROM FTA WHERE PARTICULAR LIKE 'cash%' AND LEN(REF_NO) = 2"));
            // The earlier row lies 27 days before the compared date and the later one on it, so
            // the greatest DATEDIFF is 27.
            Assert.Equal(27, clsQueryClass.ExecuteScalerInt("SELECT MAX(DATEDIFF(DAY,F_DATE,CONVERT(DATETIME,'2024-04-01'))) FROM FTA"));
            // SUBSTRING from position 2 leaves the digit of each reference, ISNUMERIC accepts it
            // and CONVERT makes it an int; the larger is 2.
            Assert.Equal(2, clsQueryClass.ExecuteScalerInt("SELECT MAX(CONVERT(INT,CASE WHEN ISNUMERIC(SUBSTRING(REF_NO,2,5)) = 1 THEN SUBSTRING(REF_NO,2,5) ELSE 0 END)) FROM FTA"));
            // The CASE counts only the first row, the one still active.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT SUM(CASE WHEN IS_ACT = 1 THEN 1 ELSE 0 END) FROM FTA"));
            // CHARINDEX finds the comma at 5, so SUBSTRING starts at 6 and keeps the leading
            // space; a length past the end stops at the last character.
            Assert.Equal(" Sale", clsQueryClass.ExecuteScalerString("SELECT SUBSTRING(PARTICULAR, CHARINDEX(',', PARTICULAR) + 1, LEN(PARTICULAR)) FROM FTA WHERE ID=" + id));

            // Aliases, bracketed or with a space, become the DataTable column names; both dates
            // are before GETDATE(), and DESC puts the later one first.
            DataTable dt = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],AMOUNT AS [Amount],REF_NO AS RefNo,[PARTICULAR] AS [Party Name] FROM FTA WHERE F_DATE < GETDATE() ORDER BY CONVERT(DATETIME,F_DATE) DESC");
            Assert.Equal(new[] { "01/04/2024", "05/03/2024" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["F_DATE"]));
            Assert.Equal(new[] { "F_DATE", "Amount", "RefNo", "Party Name" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Money comes back as decimal, so the first row's amount compares equal to 150.5m.
            Assert.Equal(150.5m, dt.Rows[0]["Amount"]);
        }

        [Fact]
        public void LookupsCompareStringsAsSqlServerDoes()
        {
            // Saved in mixed case so that the lookups below must ignore case.
            Assert.Equal(1, new BAL { F_HEADS = "Sundry Debtors", F_SHEDULE = 2, F_FLLON = 'A' }.SaveBAL());
            // Case and trailing spaces aside, as SQL Server's default collation compares; LIKE as well.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM BAL WHERE F_HEADS = 'SUNDRY DEBTORS ' AND F_FLLON = 'a'"));
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM BAL WHERE F_HEADS IN ('sundry debtors') AND F_HEADS LIKE 'sundry%'"));
            // <> compares the same way, so the only row counts as equal and none is returned.
            Assert.Equal(0, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM BAL WHERE F_HEADS <> 'sundry debtors'"));
            // A number column compared with an empty string reads it as 0.
            Assert.Equal(1, clsQueryClass.ExecuteScalerInt("SELECT COUNT(*) FROM BAL WHERE F_SHEDULE != ''"));
            // DROP DATABASE IF EXISTS drops a database that is there and passes over one that is not.
            clsQueryClassDynmicConn.ExcuteQuery("IF NOT EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = 'GSTTEST_DROPME') CREATE DATABASE [GSTTEST_DROPME]", clsConMgr.GetConnecionDynmicPredict("master"));
            // Run twice: the first pass drops the database, the second finds none and must not
            // fail.
            for (int i = 0; i < 2; i++)
            {
                clsQueryClassDynmicConn.ExcuteQuery("DROP DATABASE IF EXISTS [GSTTEST_DROPME]", clsConMgr.GetConnecionDynmicPredict("master"));
            }
            // Searched in lower case, which would still match the name had the drop not taken
            // place.
            Assert.Equal(0, clsQueryClassDynmicConn.getDataTable("SELECT NAME FROM SYS.DATABASES WHERE NAME = 'gsttest_dropme'", clsConMgr.GetConnecionDynmicPredict("master")).Rows.Count);
        }

        [Fact]
        public void NulCharacterIsSavedAndReadBackAsSqlServerKeepsIt()
        {
            // A char field left at '\0' and a NUL inside a string, as SQL Server keeps them; a
            // refused row would show its error in a message box.
            using (var boxes = new MessageBoxWatch())
            {
                Assert.Equal(1, new BAL { F_HEADS = "A\0B", F_SHEDULE = 3, F_FLLON = '\0' }.SaveBAL());
                Assert.Empty(boxes.Texts);
            }
            // The only row in this test's fresh BAL table is the one just saved.
            var read = new BAL { ID = (int)new BAL().SelectAllBAL().Rows[0]["ID"] };
            read.GetBALDetailByID();
            // The NUL stays inside the string, and the char field comes back as NUL rather than
            // empty or a space.
            Assert.Equal("A\0B", read.F_HEADS);
            Assert.Equal('\0', read.F_FLLON);
        }

        [Fact]
        public void YearDatabasesAreListedByName()
        {
            // Existing year databases are kept, as the test checks only their order.
            foreach (string db in new[] { "MAIN_2097_98", "MAIN_2098_99" })
            {
                clsQueryClassDynmicConn.ExcuteQuery("IF NOT EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + db + "') CREATE DATABASE [" + db + "]", clsConMgr.GetConnecionDynmicPredict("master"));
            }

            // Each row pairs a database NAME with an ID taken from its year part, joined with a
            // dash.
            DataTable years = clsDbExtension.getAssmentYearByDbName();
            var rows = years.Rows.Cast<DataRow>().Select(r => r["NAME"] + "=" + r["ID"]).ToList();
            // Other databases may be listed too, so only the relative order is checked, the later
            // year first; the joined list is shown on failure.
            Assert.True(rows.IndexOf("MAIN_2098_99=2098-99") >= 0 && rows.IndexOf("MAIN_2098_99=2098-99") < rows.IndexOf("MAIN_2097_98=2097-98"), string.Join(",", rows));
        }
    

        [Fact]
        public void ServerScriptBackupAndRestoreOfTheProgram()
        {
            const string year = "MAIN_2096_97";
            var server = clsConMgrSmo.GetServer();
            // One SMO text with GO separators recreates the year database, switches to it and
            // fills a two-row table.
            server.ConnectionContext.ExecuteNonQuery("IF EXISTS (SELECT NAME FROM SYS.DATABASES WHERE NAME = '" + year + "') DROP DATABASE [" + year + "]\nGO\nCREATE DATABASE [" + year + "]\nGO\nUSE [" + year + "]\nGO\n"
                + "CREATE TABLE [dbo].[DOCT]([ID] [int] IDENTITY(1,1) NOT NULL, [F_NAME] [nvarchar](50) NULL)\nGO\nINSERT INTO DOCT(F_NAME) VALUES ('DR. RAO')\nINSERT INTO DOCT(F_NAME) VALUES ('DR. SEN')\nGO");
            var con = clsConMgr.GetConnecionDynmicPredict(year);
            Assert.Equal(2, clsQueryClassDynmicConn.getDataTable("SELECT * FROM DOCT", con).Rows.Count);

            // The program's backup (SMO Backup) and its restore (RESTORE DATABASE .. FROM DISK).
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), year + ".BAK");
            // backup(file) is given no database name, so clsConMember.db is pointed at the year
            // database before it.
            clsConMember.db = year;
            Assert.True(GstBilling.AppClass.clsDatabaseBackupRestore.backup(file));

            // One row is deleted after the backup, so the restore has to bring it back.
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM DOCT WHERE F_NAME = 'DR. SEN'", con);
            Assert.Single(clsQueryClassDynmicConn.getDataTable("SELECT * FROM DOCT", con).Rows);

            // RestoreSplit restores the file over the year database through a master connection;
            // both original rows are back in ID order.
            Assert.True(GstBilling.AppClass.clsDatabaseBackupRestore.RestoreSplit(file, year, clsConMgr.GetConnecionDynmicPredict("master"), "GSTBILL"));
            DataTable dt = clsQueryClassDynmicConn.getDataTable("SELECT F_NAME FROM DOCT ORDER BY ID", clsConMgr.GetConnecionDynmicPredict(year));
            Assert.Equal(new[] { "DR. RAO", "DR. SEN" }, dt.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // The identity goes on from the restored rows.
            Assert.Equal(3, clsQueryClassDynmicConn.getDataTable("INSERT INTO DOCT(F_NAME) OUTPUT INSERTED.ID VALUES ('DR. PAL')", clsConMgr.GetConnecionDynmicPredict(year)).Rows[0]["ID"]);
        }
    }
}
