using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// This is the Win32 id for a key press. Keys pressed with Alt held, and F10, arrive as
        /// WM_SYSKEYDOWN instead, so a check on this id alone does not see them.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;

        private int ORD_AMS_ID;
        private int noOfPrintCopy;
        /// <summary>
        /// A char field holds '\0' until assigned, so comparing it to a letter code is false before
        /// then.
        /// </summary>
        private char RETWHO;
        private int SPT_SERIAL;
        private bool IsSingleSeries;
        private bool IsMultiSeriesAble;
        private bool IsPackingSlipPrint;
        private bool IsDivisionWiseBillSrl;
        private bool IsBillDateYes;
        private bool IsQuestionGridDesined;
        private bool IsQuctionMarkMode;
        private bool IsIgst;
        private int MODIFY_AMS_ID;
        /// <summary>
        /// Like RETWHO, this holds '\0' until assigned.
        /// </summary>
        private char F_BILLTYPE;
        /// <summary>
        /// These decimals start at 0m, so a difference taken against one before it is set is
        /// measured from zero.
        /// </summary>
        private decimal saleRateCellEnterValue;
        private decimal dis1CellEnterValue;
        private decimal dis2CellEnterValue;
        private decimal cgstCellEnterValue;
        private decimal igstCellEnterValue;
        private decimal recstoCellEnterValue;
        private DataGridViewCell gridMain_LastLeveCell;
        private int SBT_ID_QUESTION_GRD;
        private bool IsDistributionSale;
        private bool IsSaveInProccess;
        private bool IsPendingToListSecondFirmShown;
        private bool IsCreditNoteListSecondFirmShown;
        private bool IsForceClose;
        private bool IsShreeVijay;
        private bool IsTalvoTor;
        private bool IsAlreadyExitsBillNo;

        /// <summary>
        /// These record objects are null until assigned, so members read through them need the
        /// object loaded first.
        /// </summary>
        private AMS objSalesman;
        private AMS objAms;
        private PPT objPpt;
        private SBT objSbt;
        private SPT objSpt;
        private FAT objFat;
        private FTA objFta;

        private Control currentCtrEsc;
        private DataGridViewCell currentCell;
        private clsSaleExtension objSaleExt;
        private List<clsSaleBillGenrateMember> objFinalTotalList;
        private List<string> modSttypeLst;

        private ucPartyBalanceDetail pnlPartyBalanceDetails;
        private ucLastItemDetailOfParty pnlLastItemDetail;
        private ucBatchWiseStock pnlBatchWiseStock;
        private ucCurrentStockPnl pnlStock;
        private ucLadgerBook pnlLadgerBook;
        private ucLaderOptionBtn pnlLedgerOptonBtn;
        private ucPartyPendingBillSale pnlPendingBillList;
        private ucPendingBillSalesmen pnlSalementOutsandingPnl;
        private ucProductInBill pnlProductInBill;
        private ucFormHeaderPanel ucHeader;
        private ucPartyListSimple ucPartyList;
        private ucPartyListSimple pnlSalesmanList;
        private ucProductListStock ucProdLstStck;
        private ucSaleGstinFill ucGstinFill;
        /// <summary>
        /// These are two fields of one panel type, so each must be created, placed and wired on its
        /// own.
        /// </summary>
        private ucSaleBillAlreadyExitsPnl ucBillAlreadyExits;
        private ucSaleBillAlreadyExitsPnl ucBillExitsBillNo;
        private ucSalePrintPnlEway ucPrintPnl;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        private ucPurchaseDetailOfItemWhileSale pnlItemDetailForLanding;
        private ucSaleAddLessAmtOnBill pnlAddLessAmt;
        private ucSaleDiscountDiffPnl pnlDiscountDiff;
        private ucSaleBelowCostWarning pnlBelowCostWarning;
        /// <summary>
        /// Three ucPaperSize fields are kept, one per print path, each with its own instance.
        /// </summary>
        private ucPaperSize pnlPaperSize;
        private ucPaperSize pnlPaperSizeQuestionGrid;
        private ucPrintPreview pnlPrintPreview;
        private ucPartyMaster pnlPartyMaster;
        private ucDistributionSaleCourior pnlDistributionCourier;
        private ucNoYes pnlNoYesGstChange;
        private ucCashBillPaymentToList pnlPaymentToList;
        private ucCreditNoteAdjustOnSale pnlCreditNote;
        private ucProductPreviousSaleToPartList pnlPrviousSoldItemBatchToParty;
        private ucHolidayYesNo pnlHoliday;
        private ucSaleProfitTotal pnlProfitTotal;
        private ucSaleProductSoldToPartyOptions pnlPriviousSoldProductToPartyOptions;
        private ucSaleProductSoldToParty pnlPriviousSoldProductToParty;
        private ucOrderList pnlOrder;
        private ucPackingSlipPrint pnlPackingSlip;
        private ucWantPrintPdfExcel pnlWantToPrintEway;
        private ucPaperSize pnlPaperSizeEway;
        private ucSaleShippingDetail pnlShippingDet;
        private ucSaleRateList pnlSaleRateList;
        /// <summary>
        /// Three ucPassword fields are kept, each with its own instance.
        /// </summary>
        private ucPassword pnlPass_CashSaleLimt;
        private ucSaleShipWithGst pnlShipWithGst;
        private ucPassword pnlPassEdit1;
        private ucPassword pnlPassEdit2;
        private ucDiscountReplace pnlDiscountRepl;
        private ucFivePurchase pnlFivePurchase;

        private int billFormat;
        /// <summary>
        /// Rectangle is a value type, so this starts empty at 0,0 with zero size, and a copy taken
        /// from it does not follow later changes.
        /// </summary>
        private Rectangle BoundRect;

        private IContainer components;
        private ucSavePanel1 ucSavePnl;
        private DataGridView gridMain;
        private Panel pnlHead;
        private CustomComboBox cmbInvType;
        private Label label9;
        private AlfaCharTxtBox txtPartyName;
        private customDtTmPick dtInvDate;
        private AlfaCharTxtBox txtInvNo;
        private Label label6;
        private Label label2;
        private Label label1;
        private Label lblLastVisit;
        private Label label3;
        private Label lblLastCreditTax1;
        private Label label10;
        private Label lblLasCashTax1;
        private Label label7;
        private ucSaleFooterPnl pnlFooter;
        private Panel pnlBillOrChallanSelection;
        private CustomComboBox cmbBillFormat;
        private Button btnSave;
        private Panel pnlHeadLastBill;
        private Panel pnlModifyPartyDateWise;
        private Button btnModifyDateWise;
        private Button btnModifyPartyWise;
        private Panel pnlSingleAllSeries;
        private Button btnAllSeries;
        private Button btnSingleSeries;
        private Label lblPartyBalance;
        private Label label8;
        private DataGridView gridQuestion;
        private Label lblSecondFirmLastCashTax;
        private Label lblLasCashTax2;
        private Label lblSecondFirmLastCreditTax;
        private Label lblLastCreditTax2;
        private Panel pnlSalesman;
        private AlfaCharTxtBox txtSalesman;
        private Label label4;
        private Label lblGstin;
        private Label label12;
        private Label lblTotalCashSale;
        private Label lblTotalCashSaleNarr;
    }
}
