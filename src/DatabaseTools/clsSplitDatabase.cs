/*
 * Splits the working database into one new database per year listed in MIC. splitDb first backs
 * the current database up to SPLIT.BAK on the first drive other than the Windows one. For each
 * year that has data and no existing database of its name, it creates the database, restores the
 * backup into it over a MASTER connection, and calls deleteOtherYearData to strip every other
 * year's rows from the copy. The list of existing databases is read once, before the loop.
 * Failures show a message box; a failed restore skips only that year.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    class clsSplitDatabase
    {
        internal void splitDb()
        {
            // At least two drives are needed so the backup can go to a drive other than the
            // Windows one.
            if(clsPath.getWindowsDriveList().Length>1)
            {                
        
                DataTable dtDatabaseName = clsQueryClass.getDataTable("SELECT NAME FROM SYS.DATABASES");

                string drive = clsPath.getFirstWithoutWindowsDrive();
                string backupPath = drive + "SPLIT.BAK";


                // A leftover SPLIT.BAK from an earlier run is removed before the new backup is
                // written.
                if(System.IO.File.Exists(backupPath))
                {
                    System.IO.File.Delete(backupPath);
                }

                if (clsDatabaseBackupRestore.backup(drive + "SPLIT.BAK"))
                {

                    DataTable dtYear = clsQueryClass.getDataTable("SELECT * FROM MIC");
                    DataRow row;

                    clsAcadmic objMic = new clsAcadmic();

                    for (int i = 0; i < dtYear.Rows.Count; i++)
                    {
                        row = dtYear.Rows[i];
                        objMic.M_ID = Convert.ToInt32(row["M_ID"]);
                        // One clsAcadmic instance is reused: its M_ID is set and its details are
                        // reloaded on each pass.
                        objMic.GetAcdmicById();

                        if (IsValidToCreate(objMic))
                        {
                            // Characters 0–3 and 5–8 of M_MIC form the name, so "1234-5678" gives
                            // MAIN_1234_5678. A value shorter than nine characters makes Substring
                            // throw.
                            string databaseName = "MAIN_" + objMic.M_MIC.Substring(0, 4) + "_" + objMic.M_MIC.Substring(5, 4);
                           
                            // Years whose database already exists are skipped, so running the
                            // split again leaves earlier copies in place.
                            if (!IsDatabaseExits(dtDatabaseName, databaseName))
                            {
                                createDatabase(databaseName);

                                SqlConnection dynmicCon = clsConMgr.GetConnecionDynmic(clsConMember.server, "MASTER", clsConMember.security, clsConMember.id, clsConMember.password);

                                if (clsDatabaseBackupRestore.RestoreSplit(backupPath, databaseName, dynmicCon, "GSTBILL"))
                                {
                                    deleteOtherYearData(objMic, databaseName);
                                }
                                else
                                {
                                    MessageBox.Show("Database Restore Faild, Unable To Split.");
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Database Backup Faild, Unable To Split.");
                }
            }
            else
            {
                MessageBox.Show("Computer Have Only One Drive.");
            }
        }

        private void deleteOtherYearData(clsAcadmic objMic,string dbName)
        {
            SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, dbName, clsConMember.security, clsConMember.id, clsConMember.password);
            
            // Every statement here runs against the restored copy through a connection to dbName;
            // objMic.M_ID is the year that is kept.
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM DBN WHERE M_ID!='" + objMic.M_ID + "'", con);

            // PIT_ID is cleared on PPT rows with this F_NORMAL value before the PIT loop below, so
            // those rows are not deleted through their PIT_ID. They still meet the M_ID deletes
            // further down.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET PIT_ID=NULL WHERE F_NORMAL='" + GstBilling.EntryExupStaticMember.clsPptEntryMember.F_NORMAL_UNSALEBLE_FRESH_GOODS_RET + "'", con);
            // BNAME, AMS and PMS rows are kept and reassigned to the kept year rather than
            // deleted.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE BNAME SET M_ID='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE AMS SET M_ID='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PMS SET M_ID='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM FAT WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM FTA WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM DPT WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM DBT WHERE M_ID!='" + objMic.M_ID + "'", con);

            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM RPT WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM RBT WHERE M_ID!='" + objMic.M_ID + "'", con);

            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM TPT WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM TBT WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PCH WHERE M_ID!='" + objMic.M_ID + "'", con);


            
            // For each other-year PIT row, its child PPT rows are deleted before the PIT row
            // itself.
            DataTable dt = clsQueryClassDynmicConn.getDataTable("SELECT * FROM PIT WHERE M_ID!='"+objMic.M_ID+"'",con);
            for(int i=0;i<dt.Rows.Count;i++)
            {
                clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PPT WHERE PIT_ID='" + dt.Rows[i]["ID"] + "'", con);
                clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PIT WHERE ID='" + dt.Rows[i]["ID"] + "'", con);

            }


            // MIC is read here while its other-year rows still exist; they are deleted only at the
            // end.
            DataTable dtMic = clsQueryClassDynmicConn.getDataTable("SELECT *FROM MIC WHERE M_ENDDT>'" + objMic.M_ENDDT.Date + "'", con);
            for (int i = 0; i < dtMic.Rows.Count; i++)
            {              
                clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PPT WHERE M_ID='" + dtMic.Rows[i]["M_ID"] + "' ", con);

            }
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PPT WHERE M_ID!='" + objMic.M_ID + "'", con);

            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM CHQ WHERE M_ID!='" + objMic.M_ID + "'", con);

            
            // The same child-first order applies: the SPT rows of each other-year SBT row go
            // before that SBT row.
            DataTable dt2 = clsQueryClassDynmicConn.getDataTable("SELECT * FROM SBT WHERE M_ID!='" + objMic.M_ID + "'", con);
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM SPT WHERE SBT_ID='" + dt2.Rows[i]["ID"] + "'", con);
                clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM SBT WHERE ID='" + dt2.Rows[i]["ID"] + "'", con);
            }

            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM BSET WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM ORD WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM GMAIN WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM ORDTEMP WHERE M_ID!='" + objMic.M_ID + "'", con);

            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM PRINTER WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM SBT_LOG WHERE M_ID!='" + objMic.M_ID + "'", con);
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM DIS WHERE M_ID!='" + objMic.M_ID + "'", con);
            // YT is emptied entirely, with no year filter.
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM YT", con);

            // MIC goes last, leaving only the kept year's row.
            clsQueryClassDynmicConn.ExcuteQuery("DELETE FROM MIC WHERE M_ID!='" + objMic.M_ID + "'", con);
        }

        private void createDatabase(string dbName)
        {
            // The name is bracket-quoted with any "]" doubled so it stays one identifier. The
            // statement runs on the main connection, not on the copy.
            clsQueryClass.ExcuteQuery("CREATE DATABASE [" + dbName.Replace("]", "]]") + "]");
        }

        private bool IsValidToCreate(clsAcadmic objMic)
        {   
            // A year qualifies when PIT, PPT, SBT and FAT together hold any row for it; counts of
            // 0, 3, 0 and 0 sum to 3, so the result is true.
            int count = clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PIT WHERE M_ID='" + objMic.M_ID + "'");
            count += clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM PPT  WHERE M_ID='" + objMic.M_ID + "'");
            count += clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM SBT WHERE M_ID='" + objMic.M_ID + "'");
            count += clsQueryClass.ExecuteScalerInt("SELECT COUNT(ID) FROM FAT WHERE M_ID='" + objMic.M_ID + "'");
            
            if(count>0)
            {
                return true;
            }     
            return false;
        }

        private bool IsDatabaseExits(DataTable dt,string dbName)
        {
            bool isFound = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Names are compared in upper case, so a name differing only in case counts as
                // existing.
                if (dt.Rows[i]["NAME"].ToString().ToUpper() == dbName.ToUpper())
                {
                    isFound = true;
                    break;
                }
            }

            return isFound;
        }


    }
}
