/*
 * Loads lookup tables and settings through data-access classes into static fields of
 * clsStaticMember, so other code can read them from memory. Each fill method creates one
 * data-access object, calls its select method and overwrites one static field, so calling it again
 * replaces the cached table. loadMdiCustom runs a fixed subset: printers for the current M_ID,
 * bill-entry settings, SBT rows only when the IsSmartRetailio setting is on, and the cash book.
 * The other fill methods are called on their own. fillExpiryItem stores a table at once and then
 * replaces it from a separate thread.
 */
using System.Threading;
using System.Windows.Forms;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Properties;

namespace GstBilling.AppClass
{
    class clsMdiLoad
    {
        /// <summary>
        /// Three of its four steps read clsStaticMember.M_ID, so that value must be set before this
        /// runs. If no bill-entry setting exists, a modal message box stops the sequence until it
        /// is closed, and the cash book still loads afterwards.
        /// </summary>
        internal void loadMdiCustom()
        {
            fillPrinterByMid();
            fillBsetStaticMember();

            if (Settings.Default.IsSmartRetailio)
            {
                fillSbt();
            }

            fillFatCashBook();
        }

        public void fillAmsList()
        {

            // One AMS instance fills two fields: the full account table and a second table used
            // for the name, address, city and GSTIN combo.
            AMS d = new AMS();
            clsStaticMember.dtAms = d.SelectAllAMS();
            clsStaticMember.dtAmsNameAdrCityGstinCombo = d.SelectAllAMSNameAdrCityGstin();
        }
        public void fillPmsList()
        {
            PMS ams = new PMS();
            clsStaticMember.dtPms = ams.SelectAllPMS();
        }

        public void fillFatDictionary()
        {
            // The FAT object here gets no M_ID, unlike the one in fillFatCashBook.
            clsStaticMember.dtDictionary = new FAT().getAllParticularDictorny();

        }
        public void fillAmsFixIDList()
        {

            AMS d = new AMS();
            clsStaticMember.dtAmsFixId = d.SelectAllAMSFixIDOnly();
        }

        public void fillStateList()
        {
            STATLST stateList = new STATLST();
            clsStaticMember.dtStateList = stateList.SelectAllSTATLST();
        }
        public void fillUnitList()
        {
            UNITLST unitList = new UNITLST();
            clsStaticMember.dtUnitList = unitList.SelectAllUNITLST();
        }

        public void fillGstMain()
        {
            GSTMAIN gst = new GSTMAIN();
            clsStaticMember.dtGstMain = gst.SelectAllGSTMAIN();
        }
        public void fillFirmMain()
        {
            BNAME firmName = new BNAME();
            clsStaticMember.dtFirmMain = firmName.SelectAllBNAME();
        }
        public void fillFirmMainNameIdOnlyAllFirm()
        {
            BNAME firmName = new BNAME();
            clsStaticMember.dtFirmNameIdOnlyAllFirm = firmName.fillFirmMainNameIdOnlyAll();
        }
        public void fillFirmMainNameIdOnlyPakkaOnly()
        {
            BNAME firmName = new BNAME();
            clsStaticMember.dtFirmNameIdOnlyPakkaOnly = firmName.fillFirmMainNameIdOnlyPakkaOnly();
        }

        /// <summary>
        /// This method and fillPrinterAll both write dtPrinter, so the one called last decides
        /// which printer table is cached.
        /// </summary>
        public void fillPrinterByMid()
        {
            PRINTER printer = new PRINTER { M_ID = clsStaticMember.M_ID };
            clsStaticMember.dtPrinter = printer.SelectAllPrinterByMid();
        }
        public void fillPrinterAll()
        {
            PRINTER printer = new PRINTER();
            clsStaticMember.dtPrinter = printer.SelectAllPrinter();
        }
        public void fillMic()
        {
            clsAcadmic d = new clsAcadmic();
            clsStaticMember.dtMic = d.GetAllActiveAcdmicListOriginalDate();
        }
        public void fillSalePrintSetting()
        {
            SPS sps = new SPS();
            clsStaticMember.dtSps = sps.SelectAllSPS();
        }

        public void fillBalCategory()
        {
            clsStaticMember.dtBalCategory = new clsBalCategoryTypeComBox().getBalCategoryDataTable();
        }
        public void fillBal()
        {
            BAL gst = new BAL();
            clsStaticMember.dtBal = gst.SelectAllBAL();
        }

        public void fillBsetStaticMember()
        {
            clsBsetStaticMember bsetMemory = new clsBsetStaticMember();
            // With one or more rows, the id of the first record is read and then that record's
            // details are loaded. With zero rows, only the message box is shown.
            if (bsetMemory.NoOfRecordInTable() > 0)
            {
                bsetMemory.getFirstIdFromTable();
                bsetMemory.GetBSETDetailByID();
            }
            else
            {
                MessageBox.Show("Please Make Bill Entry Setting.", "Sale Bill Entry Setting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        public void fillDis()
        {
            DIS dis = new DIS();
            clsStaticMember.dtDis = dis.SelectAllDIS();
        }
        public void fillFunkey()
        {
            FUNKEY funkey = new FUNKEY();
            clsStaticMember.dtFunkey = funkey.SelectAllFUNKEY();
        }
        public void fillSbt()
        {
            // The SBT query is scoped to the current M_ID, like the printer and cash-book loads.
            SBT sbt = new SBT { M_ID = clsStaticMember.M_ID };
            clsStaticMember.dtSbt = sbt.SelectAllSBT();
        }
        public void fillAmsOld()
        {
            AMS_OLD ams = new AMS_OLD();
            clsStaticMember.dtAmsOld = ams.SelectAllAMS_OLD();
        }
        public void fillScrl()
        {
            SCRL scrl = new SCRL();
            clsStaticMember.dtScrl = scrl.SelectAllSCRL();
        }
        public void fillHsnLst()
        {
            HSNLST hsn = new HSNLST();
            clsStaticMember.dtHsnLst = hsn.SelectAllHSNLST();
        }
        public void fillPinCodeLst()
        {
            PIN pin = new PIN();
            clsStaticMember.dtPin = pin.SelectAllPIN();
        }
        public void fillDol2()
        {
            DOL2 pin = new DOL2();
            clsStaticMember.dtDol2 = pin.SelectAllDOL2();
        }
        public void fillFatCashBook()
        {
            // The FAT query is scoped by M_ID through getAllDataCashBook_AllFirm.
            clsStaticMember.dtFatCashBook = new FAT { M_ID = clsStaticMember.M_ID }.getAllDataCashBook_AllFirm();
        }
        public void fill_PURIMPITEM()
        {
            PURIMPITEM tb = new PURIMPITEM();
            clsStaticMember.dtPURIMPITEM = tb.SelectActrix();
        }
        public void fill_Doct()
        {
            DOCT Doct = new DOCT();
            clsStaticMember.dtDoct = Doct.SelectAllDOCT();
        }

        public void fill_Psm()
        {
            PSM sps = new PSM();
            clsStaticMember.dtPsm = sps.SelectAllPSM();
            // dtPsm is assigned before fillPmsMemory is called, so the new table is already in
            // place when that call runs.
            clsPsmMemory.fillPmsMemory();
        }

        public void fillExpiryItem()
        {
            // The stock type passed to the query comes from the first firm that
            // getFirmIdOfFirstPakaa returns.
            clsStaticMember.dtExpiry = new PPT { F_STTYPE = clsStaticMember.getFirmSttype(clsStaticMember.getFirmIdOfFirstPakaa()) }.getListOfExpiryItems();
            // The thread is never joined. The method returns while dtExpiry still holds the full
            // list from the line above, and other code may read either that list or the filtered
            // one, depending on timing. The thread is not marked as background, so the process
            // stays alive until the filtering finishes.
            Thread tr = new Thread(() =>
            {
                clsStaticMember.dtExpiry = clsExpiryWork.removeUnexpired(clsStaticMember.dtExpiry);
            });
            tr.Start();
        }
        public void fill_Emp()
        {
            EMP tb = new EMP();
            // Only employee names and ids are cached, not full employee rows.
            clsStaticMember.dtEmpNameAndIdOnly = tb.SelectEmpNameAndIdOnly();
        }
    }
}
