/*
 * Runs database housekeeping queries. It lists the server's databases whose names start with
 * MAIN_2, reports the size of the current database, and shrinks a named database.
 */
using System;
using System.Data;
using GstBilling.AppClass;
namespace GstBilling.DbClass
{
    class clsDbExtension
    {
        internal static DataTable getAssmentYearByDbName()
        {
            // ID strips MAIN_ and turns the remaining underscores into hyphens; descending order
            // puts the highest name first.
            return clsQueryClassDynmicConn.getDataTable("SELECT NAME,REPLACE(REPLACE(NAME,'MAIN_',''),'_','-')  AS ID FROM SYS.DATABASES WHERE NAME LIKE 'MAIN_2%' ORDER BY NAME DESC", clsConMgr.GetConnecionDynmicPredict("master"));
        }

        internal static DataTable getDbName()
        {
            return clsQueryClassDynmicConn.getDataTable("SELECT NAME FROM SYS.DATABASES WHERE NAME LIKE 'MAIN_2%' ORDER BY NAME DESC", clsConMgr.GetConnecionDynmicPredict("master"));
        }

        internal static decimal getDbSizeInMb()
        {
           // SIZE counts 8 KB pages, so SUM*8/1024 gives megabytes; for example, 1280 pages give
           // 10 MB.
           return clsQueryClass.ExecuteScalerDecimal("SELECT (CAST(SUM(SIZE) AS DECIMAL)*8)/1024 AS SIZE_MB FROM SYS.DATABASE_FILES");
        }

        internal static void shrinkDatabase(String dbName)
        {
            // The name is bracket-quoted with any ] doubled so it stays one identifier; null
            // becomes an empty name.
            clsQueryClass.ExcuteQuery("DBCC SHRINKDATABASE ([" + (dbName ?? "").Replace("]", "]]") + "], 0);");
        }
    }
}
