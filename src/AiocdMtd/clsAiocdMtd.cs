/*
 * Builds dated report archives from the billing tables, zips them and uploads them. MakeDataMain
 * is the entry point. It prepares the save and Uploaded folders and copies the firm's settings
 * into clsAiocdStaticMember. It then loads the source tables once through fillTables and uploads
 * any zips still pending. Next it generates data for the configured daily or monthly mode and
 * uploads again. Each generation step first sets the shared stdt/endt range. It then fills grdH1,
 * derives grdH2 from it, builds gridH3, writes text files into a period folder, and zips and
 * deletes that folder. Dates kept in Settings stop daily and monthly work from being repeated.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Properties;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.AiocdMtd
{
	internal class clsAiocdMtd
	{
		/// <summary>
		/// Holds the firm's export configuration; its IS_SAS, IS_AMS, IS_PIN and IS_SALE flags
		/// decide which files each period folder receives.
		/// </summary>
		private AIOCD_MTD objMtd = new AIOCD_MTD();
		/// <summary>
		/// Source tables loaded by fillTables and reused for every period generated in a run, so
		/// fillTables must run before any make method.
		/// </summary>
		private DataTable dtPpt;

		private DataTable dtSpt;

		private DataTable dtSptDeal;

		private DataTable dtTpt;

		private DataTable dtRpt;

		private DataTable dtDpt;

		private DataTable dtCms;

		/// <summary>
		/// The three sections of the stock file; grdH2 is derived from grdH1, so grdH1 must be
		/// filled first.
		/// </summary>
		private DataTable grdH1 = new DataTable();

		private DataTable grdH2 = new DataTable();

		private DataTable gridH3 = new DataTable();

		/// <summary>
		/// Ends with a backslash, so folder and file names are appended to it directly.
		/// </summary>
		private string saveFolder = "";

		private string uploadedFolder = "";

		internal void MakeDataMain()
		{
			clsStaticMember.IS_MTD_AIOCD_RUNNING = true;
			// Nothing is generated or uploaded unless the export is switched on in settings.
			if (Settings.Default.IsAiocdMtd)
			{
				saveFolder = Settings.Default.AiocdMtdLocation + "\\";
				uploadedFolder = Settings.Default.AiocdMtdLocation + "\\Uploaded";
				if (!Directory.Exists(saveFolder))
				{
					Directory.CreateDirectory(saveFolder);
				}
				if (!Directory.Exists(uploadedFolder))
				{
					Directory.CreateDirectory(uploadedFolder);
				}
				// The firm id is stored both on objMtd and in the shared static class so the
				// helper classes work on the same firm.
				objMtd.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
				clsAiocdStaticMember.BNAME_ID = objMtd.BNAME_ID.Value;
				clsAiocdStaticMember.F_STTYPE = clsStaticMember.getFirmSttype(objMtd.BNAME_ID.Value).ToString();
				// For a firm's first entry the method returns here, before any table is loaded or
				// file is made.
				if (objMtd.IsFirstEntryOfFirm())
				{
					return;
				}
				objMtd.getIdOfFirm();
				objMtd.GetAIOCD_MTDDetailByID();
				clsAiocdStaticMember.mfdList = objMtd.F_MFD;
				clsAiocdStaticMember.stockiestCode = objMtd.STOCKIST_CODE;
				clsAiocdStaticMember.mode = objMtd.MODE;
				// Tables are loaded before generation; this first upload sends zips left in
				// saveFolder by earlier runs.
				fillTables();
				uploadFiles();
				// Daily mode runs at most once per calendar date, compared with
				// AiocdMtdLastMakeDate, which makeData saves at its end.
				if (clsAiocdStaticMember.mode == clsAiocdStaticMember.mode_daily)
				{
					_ = Settings.Default.AiocdMtdLastMakeDate;
					DateTime now = DateTime.Now;
					now = now.Date;
					if (now.Date != Settings.Default.AiocdMtdLastMakeDate.Date)
					{
						makeData();
					}
				}
				else if (clsAiocdStaticMember.mode == clsAiocdStaticMember.mode_monthly)
				{
					makeData_Monthly();
				}
				// Second upload sends the zips just created.
				uploadFiles();
			}
			clsStaticMember.IS_MTD_AIOCD_RUNNING = false;
		}

		/// <summary>
		/// Uploads every zip in saveFolder. A reply reporting success or an existing file moves the
		/// zip into Uploaded, deleting any same-named copy there first, because File.Move throws
		/// when the target exists. Any other reply leaves the zip in place for the next run.
		/// </summary>
		private void uploadFiles()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(saveFolder);
			FileInfo[] files = directoryInfo.GetFiles("*.zip");
			foreach (FileInfo fileInfo in files)
			{
				string reply = clsUploadAiocdMtd.Upload(fileInfo.FullName);
				if (reply.Contains("uploaded succesfully"))
				{
					if (File.Exists(uploadedFolder + "\\" + fileInfo.Name))
					{
						File.Delete(uploadedFolder + "\\" + fileInfo.Name);
					}
					File.Move(fileInfo.FullName, uploadedFolder + "\\" + fileInfo.Name);
				}
				else if (reply.Contains("File already exist"))
				{
					if (File.Exists(uploadedFolder + "\\" + fileInfo.Name))
					{
						File.Delete(uploadedFolder + "\\" + fileInfo.Name);
					}
					File.Move(fileInfo.FullName, uploadedFolder + "\\" + fileInfo.Name);
				}
			}
		}

		/// <summary>
		/// On the 1st only the previous month is built. On other days the previous month is built
		/// first if PreviousMonthFullDataDate has a different month. The current month's periods
		/// follow. Example: on 15 March with that date in February, February is rebuilt, then the
		/// March periods ending on days 1 to 14.
		/// </summary>
		private void makeData()
		{
			int day = DateTime.Now.Day;
			if (day == 1)
			{
				makePreviousFullMonthLoop();
			}
			else
			{
				DateTime previousMonthFullDataDate = Settings.Default.PreviousMonthFullDataDate;
				if (previousMonthFullDataDate.Month != DateTime.Now.Month)
				{
					makePreviousFullMonthLoop();
				}
				makeRegularLoop();
			}
			Settings.Default.AiocdMtdLastMakeDate = DateTime.Now.Date;
			Settings.Default.Save();
		}

		/// <summary>
		/// Builds a single archive covering the whole previous month, at most once per month, and
		/// then records the run date.
		/// </summary>
		private void makeData_Monthly()
		{
			int day = DateTime.Now.Day;
			if (day == 1)
			{
				make1To30LoopPrivousMonth();
				Settings.Default.PreviousMonthFullDataDate = DateTime.Now;
				Settings.Default.Save();
			}
			else
			{
				DateTime previousMonthFullDataDate = Settings.Default.PreviousMonthFullDataDate;
				if (previousMonthFullDataDate.Month != DateTime.Now.Month)
				{
					make1To30LoopPrivousMonth();
					Settings.Default.PreviousMonthFullDataDate = DateTime.Now;
					Settings.Default.Save();
				}
			}
		}

		/// <summary>
		/// Subtracting today's day number from today gives the last day of the previous month, e.g.
		/// 15 March 2024 gives 29 February 2024. Adding one to that month's day count makes the
		/// exclusive loop reach the last day.
		/// </summary>
		private void makePreviousFullMonthLoop()
		{
			DateTime dateTime = DateTime.Now;
			int month = dateTime.Month;
			dateTime = DateTime.Now;
			int year = dateTime.Year;
			DateTime previousMonthEnd = DateTime.Today;
			DateTime now = DateTime.Now;
			previousMonthEnd = previousMonthEnd.AddDays(-now.Day);
			month = previousMonthEnd.Month;
			year = previousMonthEnd.Year;
			int day = DateTime.DaysInMonth(year, month) + 1;
			clsAiocdStaticMember.stdt = clsDate.getDateFormStr_British("01/" + month.ToString("00") + "/" + year.ToString("0000"));
			finalMakeDataBetweenDate(day, month, year, saveFolder);
			Settings.Default.PreviousMonthFullDataDate = DateTime.Now.Date;
			Settings.Default.Save();
		}

		/// <summary>
		/// loopEnd is today's day number, so the exclusive loop covers periods ending on day 1
		/// through yesterday. Example: on the 15th, 14 periods are made.
		/// </summary>
		private void makeRegularLoop()
		{
			DateTime now = DateTime.Now;
			int day = now.Day;
			now = DateTime.Now;
			int month = now.Month;
			now = DateTime.Now;
			int year = now.Year;
			int loopEnd = day;
			clsDate.getDateFormStr_British(day.ToString("00") + "/" + month.ToString("00") + "/" + year.ToString("0000"));
			finalMakeDataBetweenDate(loopEnd, month, year, saveFolder);
		}

		/// <summary>
		/// Uses the last day of the previous month as the end of one period starting on the 1st.
		/// </summary>
		private void make1To30LoopPrivousMonth()
		{
			DateTime now = DateTime.Now;
			DateTime now2 = DateTime.Now;
			DateTime dateTime = now.AddDays(-now2.Day);
			int month = dateTime.Month;
			int year = dateTime.Year;
			int day = DateTime.DaysInMonth(year, month);
			clsDate.getDateFormStr_British(day.ToString("00") + "/" + month.ToString("00") + "/" + year.ToString("0000"));
			finalMakeDataBetween_Two_Date(day, month, year, saveFolder);
		}

		/// <summary>
		/// For each end day i from 1 to loopEnd-1, makes one cumulative period from the 1st to day
		/// i. File names are a prefix (S, C, P or PC) plus start day, end day, month and two-digit
		/// year. Example: 1 to 14 March 2024 gives S01140324.txt in folder S01140324.
		/// </summary>
		private void finalMakeDataBetweenDate(int loopEnd, int month, int year, string saveFolder)
		{
			clsAiocdStaticMember.stdt = clsDate.getDateFormStr_British("01/" + month.ToString("00") + "/" + year.ToString("0000"));
			string stockFileName = "";
			string customerFileName = "";
			string saleFileName = "";
			string pincodeFileName = "";
			string periodName = "";
			for (int i = 1; i < loopEnd; i++)
			{
				// endt is a shared static overwritten each pass; makeH3Grid and makeDataToCsv read
				// the range set here.
				clsAiocdStaticMember.endt = clsDate.getDateFormStr_British(i.ToString("00") + "/" + month.ToString("00") + "/" + year.ToString("0000"));
				string[] stockFileNameParts = new string[6]
				{
					"S",
					null,
					null,
					null,
					null,
					null
				};
				DateTime dateTime = clsAiocdStaticMember.stdt;
				stockFileNameParts[1] = dateTime.Day.ToString("00");
				dateTime = clsAiocdStaticMember.endt;
				stockFileNameParts[2] = dateTime.Day.ToString("00");
				stockFileNameParts[3] = month.ToString("00");
				// Removing the first two characters keeps the last two digits of a four-digit
				// year, e.g. 2024 becomes 24.
				stockFileNameParts[4] = year.ToString().Remove(0, 2);
				stockFileNameParts[5] = ".txt";
				stockFileName = string.Concat(stockFileNameParts);
				string[] customerFileNameParts = new string[6]
				{
					"C",
					null,
					null,
					null,
					null,
					null
				};
				dateTime = clsAiocdStaticMember.stdt;
				customerFileNameParts[1] = dateTime.Day.ToString("00");
				dateTime = clsAiocdStaticMember.endt;
				customerFileNameParts[2] = dateTime.Day.ToString("00");
				customerFileNameParts[3] = month.ToString("00");
				customerFileNameParts[4] = year.ToString().Remove(0, 2);
				customerFileNameParts[5] = ".txt";
				customerFileName = string.Concat(customerFileNameParts);
				string[] saleFileNameParts = new string[6]
				{
					"P",
					null,
					null,
					null,
					null,
					null
				};
				dateTime = clsAiocdStaticMember.stdt;
				saleFileNameParts[1] = dateTime.Day.ToString("00");
				dateTime = clsAiocdStaticMember.endt;
				saleFileNameParts[2] = dateTime.Day.ToString("00");
				saleFileNameParts[3] = month.ToString("00");
				saleFileNameParts[4] = year.ToString().Remove(0, 2);
				saleFileNameParts[5] = ".txt";
				saleFileName = string.Concat(saleFileNameParts);
				string[] pincodeFileNameParts = new string[6]
				{
					"PC",
					null,
					null,
					null,
					null,
					null
				};
				dateTime = clsAiocdStaticMember.stdt;
				pincodeFileNameParts[1] = dateTime.Day.ToString("00");
				dateTime = clsAiocdStaticMember.endt;
				pincodeFileNameParts[2] = dateTime.Day.ToString("00");
				pincodeFileNameParts[3] = month.ToString("00");
				pincodeFileNameParts[4] = year.ToString().Remove(0, 2);
				pincodeFileNameParts[5] = ".txt";
				pincodeFileName = string.Concat(pincodeFileNameParts);
				dateTime = clsAiocdStaticMember.stdt;
				string startDay = dateTime.Day.ToString("00");
				dateTime = clsAiocdStaticMember.endt;
				// The folder name matches the stock file name without its extension, so the zip
				// takes the same name.
				periodName = "S" + startDay + dateTime.Day.ToString("00") + month.ToString("00") + year.ToString().Remove(0, 2);
				string periodFolder = saveFolder + periodName + "\\";
				if (!Directory.Exists(periodFolder))
				{
					Directory.CreateDirectory(periodFolder);
				}
				// The stock file needs grdH1 filled before makeH2FromH1 and makeH3Grid, then all
				// three are written together.
				if (objMtd.IS_SAS)
				{
					clsH1BetweenDate clsH1BetweenDate = new clsH1BetweenDate();
					grdH1 = clsH1BetweenDate.fillGridBetweenDate(dtPpt, dtSpt, dtRpt, dtTpt, dtSptDeal, dtDpt);
					makeH2FromH1();
					makeH3Grid();
					makeDataToCsv(periodFolder + stockFileName);
				}
				// When a flag is false, the file receives only the header written by its head/foot
				// class.
				if (!objMtd.IS_AMS)
				{
					StringBuilder customerText = new StringBuilder();
					customerText = clsCustomerMasterHeadFoot.AddHead(customerText);
					File.WriteAllText(periodFolder + customerFileName, customerText.ToString());
				}
				if (!objMtd.IS_PIN)
				{
					StringBuilder pincodeText = new StringBuilder();
					pincodeText = clsPincodeWiseHeadFoot.AddHead(pincodeText);
					File.WriteAllText(periodFolder + pincodeFileName, pincodeText.ToString());
				}
				if (!objMtd.IS_SALE)
				{
					StringBuilder saleText = new StringBuilder();
					saleText = clsSaleDataHeadFoot.AddHead(saleText);
					File.WriteAllText(periodFolder + saleFileName, saleText.ToString());
				}
				// The folder is zipped to saveFolder\periodName.zip and then removed with its
				// contents, leaving only the zip for uploadFiles.
				if (Directory.Exists(periodFolder))
				{
					clsZip.zipFolder(saveFolder + periodName, saveFolder + periodName + ".zip");
					Directory.Delete(periodFolder, true);
				}
			}
		}

		/// <summary>
		/// Same output as one pass of finalMakeDataBetweenDate, but for a single period from the
		/// 1st to day loopEnd.
		/// </summary>
		private void finalMakeDataBetween_Two_Date(int loopEnd, int month, int year, string saveFolder)
		{
			clsAiocdStaticMember.stdt = clsDate.getDateFormStr_British("01/" + month.ToString("00") + "/" + year.ToString("0000"));
			string stockFileName = "";
			string customerFileName = "";
			string saleFileName = "";
			string pincodeFileName = "";
			string periodName = "";
			clsAiocdStaticMember.endt = clsDate.getDateFormStr_British(loopEnd.ToString("00") + "/" + month.ToString("00") + "/" + year.ToString("0000"));
			string[] stockFileNameParts = new string[6]
			{
				"S",
				null,
				null,
				null,
				null,
				null
			};
			DateTime dateTime = clsAiocdStaticMember.stdt;
			stockFileNameParts[1] = dateTime.Day.ToString("00");
			dateTime = clsAiocdStaticMember.endt;
			stockFileNameParts[2] = dateTime.Day.ToString("00");
			stockFileNameParts[3] = month.ToString("00");
			stockFileNameParts[4] = year.ToString().Remove(0, 2);
			stockFileNameParts[5] = ".txt";
			stockFileName = string.Concat(stockFileNameParts);
			string[] customerFileNameParts = new string[6]
			{
				"C",
				null,
				null,
				null,
				null,
				null
			};
			dateTime = clsAiocdStaticMember.stdt;
			customerFileNameParts[1] = dateTime.Day.ToString("00");
			dateTime = clsAiocdStaticMember.endt;
			customerFileNameParts[2] = dateTime.Day.ToString("00");
			customerFileNameParts[3] = month.ToString("00");
			customerFileNameParts[4] = year.ToString().Remove(0, 2);
			customerFileNameParts[5] = ".txt";
			customerFileName = string.Concat(customerFileNameParts);
			string[] saleFileNameParts = new string[6]
			{
				"P",
				null,
				null,
				null,
				null,
				null
			};
			dateTime = clsAiocdStaticMember.stdt;
			saleFileNameParts[1] = dateTime.Day.ToString("00");
			dateTime = clsAiocdStaticMember.endt;
			saleFileNameParts[2] = dateTime.Day.ToString("00");
			saleFileNameParts[3] = month.ToString("00");
			saleFileNameParts[4] = year.ToString().Remove(0, 2);
			saleFileNameParts[5] = ".txt";
			saleFileName = string.Concat(saleFileNameParts);
			string[] pincodeFileNameParts = new string[6]
			{
				"PC",
				null,
				null,
				null,
				null,
				null
			};
			dateTime = clsAiocdStaticMember.stdt;
			pincodeFileNameParts[1] = dateTime.Day.ToString("00");
			dateTime = clsAiocdStaticMember.endt;
			pincodeFileNameParts[2] = dateTime.Day.ToString("00");
			pincodeFileNameParts[3] = month.ToString("00");
			pincodeFileNameParts[4] = year.ToString().Remove(0, 2);
			pincodeFileNameParts[5] = ".txt";
			pincodeFileName = string.Concat(pincodeFileNameParts);
			dateTime = clsAiocdStaticMember.stdt;
			string startDay = dateTime.Day.ToString("00");
			dateTime = clsAiocdStaticMember.endt;
			periodName = "S" + startDay + dateTime.Day.ToString("00") + month.ToString("00") + year.ToString().Remove(0, 2);
			string periodFolder = saveFolder + periodName + "\\";
			if (!Directory.Exists(periodFolder))
			{
				Directory.CreateDirectory(periodFolder);
			}
			if (objMtd.IS_SAS)
			{
				clsH1BetweenDate clsH1BetweenDate = new clsH1BetweenDate();
				grdH1 = clsH1BetweenDate.fillGridBetweenDate(dtPpt, dtSpt, dtRpt, dtTpt, dtSptDeal, dtDpt);
				makeH2FromH1();
				makeH3Grid();
				makeDataToCsv(periodFolder + stockFileName);
			}
			if (!objMtd.IS_AMS)
			{
				StringBuilder customerText = new StringBuilder();
				customerText = clsCustomerMasterHeadFoot.AddHead(customerText);
				File.WriteAllText(periodFolder + customerFileName, customerText.ToString());
			}
			if (!objMtd.IS_PIN)
			{
				StringBuilder pincodeText = new StringBuilder();
				pincodeText = clsPincodeWiseHeadFoot.AddHead(pincodeText);
				File.WriteAllText(periodFolder + pincodeFileName, pincodeText.ToString());
			}
			if (!objMtd.IS_SALE)
			{
				StringBuilder saleText = new StringBuilder();
				saleText = clsSaleDataHeadFoot.AddHead(saleText);
				File.WriteAllText(periodFolder + saleFileName, saleText.ToString());
			}
			if (Directory.Exists(periodFolder))
			{
				clsZip.zipFolder(saveFolder + periodName, saveFolder + periodName + ".zip");
				Directory.Delete(periodFolder, true);
			}
		}

		/// <summary>
		/// Builds one T2 row per H1 row, with a 1-based SL and UPC always empty. Batch and expiry
		/// come from the top PPT row for the product, as returned by getPptFilterOrderTop. When no
		/// such row exists, BATCH and EXP stay unset.
		/// </summary>
		private void makeH2FromH1()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("T2", typeof(string));
			dataTable.Columns.Add("SL", typeof(string));
			dataTable.Columns.Add("P_NAME", typeof(string));
			dataTable.Columns.Add("P_PACKING", typeof(string));
			dataTable.Columns.Add("UPC", typeof(string));
			dataTable.Columns.Add("BATCH", typeof(string));
			dataTable.Columns.Add("EXP", typeof(string));
			dataTable.Columns.Add("CLOSING", typeof(string));
			int i = 0;
			while (true)
			{
				if (i < grdH1.Rows.Count)
				{
					DataRow dataRow = dataTable.Rows.Add();
					dataRow["T2"] = "T2";
					dataRow["SL"] = i + 1;
					dataRow["P_NAME"] = grdH1.Rows[i]["P_NAME"];
					dataRow["P_PACKING"] = grdH1.Rows[i]["P_PACKING"];
					dataRow["UPC"] = "";
					DataRow topPptRow = clsDataTableWorkOpening.getPptFilterOrderTop(dtPpt, Convert.ToInt32(grdH1.Rows[i]["PMS_ID"]));
					if (topPptRow != null)
					{
						dataRow["BATCH"] = topPptRow["BAT_NO"];
						if (topPptRow["F_EXPDT"] != DBNull.Value)
						{
							dataRow["EXP"] = getExptDone(topPptRow["F_EXPDT"].ToString());
						}
						else
						{
							dataRow["EXP"] = "";
						}
					}
					dataRow["CLOSING"] = grdH1.Rows[i]["CLOSE_QNT"];
					i++;
					continue;
				}
				break;
			}
			grdH2 = dataTable;
		}

		/// <summary>
		/// Turns an expiry of month/two-digit-year into last day + month + four-digit year.
		/// Example: "02/24" gives 29 + 02 + 2024 = "29022024". The month is kept as written, so
		/// "2/24" gives "292024". Any split or parse failure returns an empty string.
		/// </summary>
		private string getExptDone(string exp)
		{
			string month = string.Empty;
			string result = string.Empty;
			string year = string.Empty;
			try
			{
				string[] parts = exp.Split('/');
				month = parts[0];
				year = ("20" + parts[1]);
				int lastDay = DateTime.DaysInMonth(Convert.ToInt32(year), Convert.ToInt32(month));
				result = lastDay.ToString("00") + month + year;
				return result;
			}
			catch
			{
				return result;
			}
		}

		/// <summary>
		/// Takes purchase rows dated between stdt and endt. It orders the columns T3, SL, AMS_ID,
		/// PARTY_NAME, INVOICE_NO, F_RECDT, INV_TOT_AM, fills a ddMMyyyy DATE, and looks up party
		/// names in dtCms. An empty result is kept without the added columns.
		/// </summary>
		private void makeH3Grid()
		{
			DataTable pitData = clsGetPitBetweenDate.getPitData(clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt);
			if (pitData.Rows.Count > 0)
			{
				pitData.Columns.Add("T3", typeof(string)).SetOrdinal(0);
				pitData.Columns.Add("SL", typeof(string)).SetOrdinal(1);
				pitData.Columns["AMS_ID"].SetOrdinal(2);
				pitData.Columns.Add("PARTY_NAME", typeof(string)).SetOrdinal(3);
				pitData.Columns["INVOICE_NO"].SetOrdinal(4);
				pitData.Columns["F_RECDT"].SetOrdinal(5);
				pitData.Columns["INV_TOT_AM"].SetOrdinal(6);
				pitData.Columns.Add("DATE", typeof(string));
				for (int i = 0; i < pitData.Rows.Count; i++)
				{
					DataRow dataRow = pitData.Rows[i];
					dataRow["T3"] = "T3";
					dataRow["SL"] = i + 1;
					DateTime dateTime = Convert.ToDateTime(dataRow["F_RECDT"].ToString());
					dataRow["DATE"] = (dateTime.Day.ToString("00") + dateTime.Month.ToString("00") + dateTime.Year.ToString("0000"));
					dataRow["PARTY_NAME"] = clsGetPartyName.getPartyName(dtCms, Convert.ToInt32(dataRow["AMS_ID"]));
				}
				// Index 5 is F_RECDT after the reordering above; DATE then takes its place.
				pitData.Columns.RemoveAt(5);
				pitData.Columns["DATE"].SetOrdinal(5);
			}
			gridH3 = pitData;
		}

		/// <summary>
		/// Writes nothing when grdH1 has no rows; the loop runs at most once. The range is
		/// formatted ddMMyyyy, e.g. 1 March 2024 gives 01032024. The H1, H2 and H3 sections each
		/// get a version 1.0 header with the stockist code, their rows and a footer.
		/// </summary>
		private void makeDataToCsv(string fileName)
		{
			while (true)
			{
				if (grdH1.Rows.Count <= 0)
				{
					return;
				}
				DateTime now = DateTime.Now;
				now = clsAiocdStaticMember.currentDate;
				_ = now.Day.ToString("00") + clsAiocdStaticMember.currentDate.Month.ToString("00") + clsAiocdStaticMember.currentDate.Year.ToString("0000");
				now = clsAiocdStaticMember.stdt;
				string st = now.Day.ToString("00") + clsAiocdStaticMember.stdt.Month.ToString("00") + clsAiocdStaticMember.stdt.Year.ToString("0000");
				now = clsAiocdStaticMember.endt;
				string end = now.Day.ToString("00") + clsAiocdStaticMember.endt.Month.ToString("00") + clsAiocdStaticMember.endt.Year.ToString("0000");
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder = clsH1HeadFoot.AddHead(stringBuilder, "1.0", clsAiocdStaticMember.stockiestCode, st, end);
				stringBuilder = clsHTypeGrid.AddGridData(stringBuilder, grdH1);
				stringBuilder = clsH1HeadFoot.AddFoot(stringBuilder);
				stringBuilder = clsH2HeadFoot.AddHead(stringBuilder, "1.0", clsAiocdStaticMember.stockiestCode, st, end);
				stringBuilder = clsHTypeGrid.AddGridData(stringBuilder, grdH2);
				stringBuilder = clsH2HeadFoot.AddFoot(stringBuilder);
				stringBuilder = clsH3HeadFoot.AddHead(stringBuilder, "1.0", clsAiocdStaticMember.stockiestCode, st, end);
				stringBuilder = clsHTypeGrid.AddGridData(stringBuilder, gridH3);
				stringBuilder = clsH3HeadFoot.AddFoot(stringBuilder);
				if (!string.IsNullOrEmpty(stringBuilder.ToString()))
				{
					File.WriteAllText(fileName, stringBuilder.ToString());
				}
				break;
			}
		}

		/// <summary>
		/// Loads purchase rows with stock left (P_QNT&gt;0), with null F_PDEAL replaced by "0". It
		/// loads two sale sets joined to their bills, the second only where F_QNT is not null. It
		/// also loads the firm's RPT and DPT rows and all party names for H3 lookups.
		/// </summary>
		private void fillTables()
		{
			dtPpt = clsQueryClass.getDataTable("SELECT F_NORMAL,F_PDEAL,PMS_ID,P_NAME,P_PACKING,BAT_NO,P_QNT,F_QNT,AMS_ID,F_DATE,F_RECDT,F_EXPDT,F_MRP,F_TRADE,F_STRATE,F_MFD,F_ORMFD,(F_SGSTRATE+F_CGSTRATE) AS GST,F_HSN FROM PPT  WHERE M_ID='" + clsStaticMember.M_ID + "' AND F_STTYPE='" + clsAiocdStaticMember.F_STTYPE + "' AND P_QNT>0");
			dtPpt = clsDataTableWork.ReplaceNullTo(dtPpt, "F_PDEAL", "0");
			dtSpt = clsQueryClass.getDataTable("SELECT SPT.F_DATE, SPT.PMS_ID, SPT.S_QNT, SPT.F_QNT, SPT.F_WHATTODO,SBT.F_CANCEL FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SPT.F_STTYPE='" + clsAiocdStaticMember.F_STTYPE + "' AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
			dtSptDeal = clsQueryClass.getDataTable("SELECT SPT.F_DATE, SPT.PMS_ID, SPT.S_QNT, SPT.F_QNT, SPT.F_WHATTODO,SBT.F_CANCEL FROM SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE SPT.F_STTYPE='" + clsAiocdStaticMember.F_STTYPE + "' AND SPT.F_QNT IS NOT NULL AND SBT.M_ID='" + clsStaticMember.M_ID + "'");
			dtRpt = clsQueryClass.getDataTable("SELECT * FROM RPT WHERE BNAME_ID='" + clsAiocdStaticMember.BNAME_ID + "' AND M_ID='" + clsStaticMember.M_ID + "'");
			dtDpt = clsQueryClass.getDataTable("SELECT * FROM DPT WHERE BNAME_ID='" + clsAiocdStaticMember.BNAME_ID + "' AND M_ID='" + clsStaticMember.M_ID + "'");
			dtCms = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS");
		}
	}
}
