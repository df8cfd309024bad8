/*
 * Creates the next financial year's database and opens its year record. The current database is
 * backed up, restored into a temporary database and renamed after the next year. The copied year
 * record is then updated and its id and dates stored in clsStaticMemberYT_Split.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.YearTransfer
{
	internal class clsAddAssesmentYearYT_Split
	{
		/// <summary>
		/// M_MIC is split on "-". Example: "2023-2024" gives database MAIN_2024_2025 and a period
		/// from 01/04/2024 to 31/03/2025. Non-numeric parts throw FormatException.
		/// </summary>
		internal void AddNextYear()
		{
			clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;
			clsAcadmic clsAcadmic = new clsAcadmic();
			clsAcadmic.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
			clsAcadmic.GetAcdmicById();
			string[] yearParts = clsAcadmic.M_MIC.Split('-');
			int nextStartYear = Convert.ToInt32(yearParts[0]) + 1;
			int nextEndYear = Convert.ToInt32(yearParts[1]) + 1;
			clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + nextStartYear + "_" + nextEndYear;
			createDatabase(clsStaticMemberYT_Split.DATA_BASE_NEXT);
			// The connection is switched to the new database before the year record is read again,
			// so the modification lands in the copy.
			clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
			clsAcadmic = new clsAcadmic();
			clsAcadmic.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
			clsAcadmic.GetAcdmicById();
			clsAcadmic.M_MIC = nextStartYear + "-" + nextEndYear;
			clsAcadmic.M_STDT = clsDate.getDateFormStr_British("01/04/" + nextStartYear);
			clsAcadmic.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + nextEndYear);
			clsAcadmic.M_ISCLOSE = false;
			clsAcadmic.ModifyAcadmic();
			clsStaticMemberYT_Split.M_ID_NEXT = clsAcadmic.M_ID;
			clsStaticMemberYT_Split.STDT_NEXT = clsAcadmic.M_STDT;
			clsStaticMemberYT_Split.ENDDT_NEXT = clsAcadmic.M_ENDDT;
		}

		/// <summary>
		/// A stale NEXT.BAK is deleted before the backup. The restore runs on a MASTER connection
		/// into TEMP_DB_NAME, which is then renamed to the requested name.
		/// </summary>
		private void createDatabase(string orginalDbNewName)
		{
			string firstWithoutWindowsDrive = clsPath.getFirstWithoutWindowsDrive();
			string backupFile = firstWithoutWindowsDrive + "NEXT.BAK";
			if (File.Exists(backupFile))
			{
				File.Delete(backupFile);
			}
			clsDatabaseBackupRestore.backup(backupFile);
			clsQueryClass.ExcuteQuery("CREATE DATABASE " + clsStaticMemberYT_Split.TEMP_DB_NAME);
			SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, "MASTER", clsConMember.security, clsConMember.id, clsConMember.password);
			clsDatabaseBackupRestore.RestoreYearTransfer(backupFile, clsStaticMemberYT_Split.TEMP_DB_NAME, con, clsConMember.db, clsStaticMemberYT_Split.DATA_BASE_CURRENT);
			clsQueryClass.ExcuteQuery("ALTER DATABASE " + clsStaticMemberYT_Split.TEMP_DB_NAME + " MODIFY NAME =" + orginalDbNewName);
		}
	}
}
