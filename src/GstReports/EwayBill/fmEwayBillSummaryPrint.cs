/*
 * Lets the user pick an invoice and then print it, save it as PDF, or export it to Excel through
 * the E-Way Bill print and CSV classes. First a firm is fixed, chosen from a list when more than
 * one exists, and then local or IGST sale is chosen. After that the user either types a bill
 * number, which is looked up and checked against the chosen sale type, or types "?" to open a grid
 * of invoices listed date-wise or for one party. Both routes leave the invoice ID in objSbt and
 * raise a print/PDF/Excel panel; choosing print goes on to a paper-size panel. Every finishing
 * action calls clearTxt, which hides the overlays and resets the header fields for the next
 * invoice.
 */
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.Printing.GstReports;
using GstBilling.UcCommon;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.GstReports.EwayBill
{
  /// <summary>
  /// Overlay panels are created in code and stacked over the header. Only one is meant to take
  /// input at a time, and the code keeps to that by toggling Enable, Show and BringToFront on them.
  /// </summary>
  public class fmEwayBillSummaryPrint : Form
  {
    /// <summary>
    /// Party chosen in the "?" party-wise search. An ID of 0 means no party, and both the grid
    /// query and the party validation test for that.
    /// </summary>
    private AMS objAms = new AMS();
    /// <summary>
    /// Invoice being worked on. Its ID is set by the bill-number lookup or by grid row selection,
    /// and the print, PDF and Excel handlers all read it.
    /// </summary>
    private SBT objSbt = new SBT();
    private clsEwayBillSummaryPrintExtension objExt = new clsEwayBillSummaryPrintExtension();
    /// <summary>
    /// True when the grid was filled for one party, false for date-wise; it is passed on to the
    /// grid formatting in objExt.
    /// </summary>
    private bool IsPartyWiseQuestionMark;
    /// <summary>
    /// Set by the state-selection buttons: true for the IGST button, false for local. It decides
    /// which bill types the lookup accepts and which party states pass.
    /// </summary>
    private bool IsIgst;
    private int BNAME_ID;
    private char F_STTYPE;
    /// <summary>
    /// Compared with the bill-only and challan-only format constants when a bill number is
    /// validated; nothing in this class assigns it after initialisation.
    /// </summary>
    private int billFormat = 1; 
    private UserCustomControl.ucProductInBill pnlProductInBill;
    private UserCustomControl.ucFormHeaderPanel ucHeader;
    private UserCustomControl.ucPartyListSimple ucPartyList;
    private ucPaperSize pnlPaperSize;
    private ucWantPrintPdfExcel pnlWantToPrint;
    private ucWantPrintPdfExcel pnlWantToPrintBillNo;
    private UserCustomControl.ucInteraVsInterState pnlStateSelction;
    private UserCustomControl.ucFirmSelectSingle ucFirmList;
    private IContainer components = (IContainer) null;
    private Panel pnlHead;
    private CustomControl.CustomComboBox cmbInvType;
    private Label label9;
    private CustomControl.AlfaCharTxtBox txtPartyName;
    private CustomControl.MaskedDate dtInvDate;
    private CustomControl.AlfaCharTxtBox txtInvNo;
    private Label label6;
    private Label label2;
    private Label label1;
    private Panel pnlModifyPartyDateWise;
    private Button btnModifyDateWise;
    private Button btnModifyPartyWise;
    private Button bntModifyClose;
    private DataGridView gridQuestion;

    /// <summary>
    /// Each overlay is centred with (form size − control size) / 2; a 400-pixel-wide panel on the
    /// 1016-pixel form lands at x = 308. The state panel is built before the firm branch because
    /// the single-firm path shows it at once.
    /// </summary>
    public fmEwayBillSummaryPrint()
    {
      this.InitializeComponent();
      this.pnlHead.Hide();
      this.ucHeader = new UserCustomControl.ucFormHeaderPanel();
      this.Controls.Add(this.ucHeader);
      this.ucHeader.LblTitle.Text = "E-Way Bill";
      this.pnlStateSelction = new UserCustomControl.ucInteraVsInterState();
      this.pnlStateSelction.Location = new Point((this.Width - this.pnlStateSelction.Width) / 2, (this.Height - this.pnlStateSelction.Height) / 2);
      this.Controls.Add(this.pnlStateSelction);
      this.pnlStateSelction.Hide();
      this.pnlStateSelction.BtnLocal.Click += new EventHandler(this.BtnLocal_Click);
      this.pnlStateSelction.BtnExup.Click += new EventHandler(this.BtnExup_Click);
      // With several firms the user picks one first, and state selection follows from the list's
      // VisibleChanged. With one firm, its ID and state type are read directly.
      if (clsStaticMember.dtFirmMain.Rows.Count > 1)
      {
        this.ucFirmList = new UserCustomControl.ucFirmSelectSingle();
        this.ucFirmList.Location = new Point((this.Width - this.ucFirmList.Width) / 2, (this.Height - this.ucFirmList.Height) / 2);
        this.Controls.Add(this.ucFirmList);
        this.ucFirmList.Show();
        this.ucFirmList.BringToFront();
        this.ucFirmList.VisibleChanged += new EventHandler(this.pnlFirmList_onItemSelect);
      }
      else
      {
        this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
        this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
        this.showStateSelection();
      }
      this.ucPartyList = new UserCustomControl.ucPartyListSimple();
      this.ucPartyList.Location = new Point((this.Width - this.ucPartyList.Width) / 2, (this.Height - this.ucPartyList.Height) / 2);
      this.Controls.Add(this.ucPartyList);
      this.ucPartyList.ctr = this.txtPartyName;
      this.ucPartyList.Hide();
      this.ucPartyList.onItemSelect += new EventHandler(this.ucPartyList_onItemSelect);
      this.pnlProductInBill = new UserCustomControl.ucProductInBill();
      this.pnlProductInBill.Location = new Point((this.Width - this.pnlProductInBill.Width) / 2, (this.Height - this.pnlProductInBill.Height) / 2);
      this.Controls.Add(this.pnlProductInBill);
      this.pnlProductInBill.Grid.KeyDown += new KeyEventHandler(this.Grid_KeyDown);
      this.pnlPaperSize = new ucPaperSize();
      this.pnlPaperSize.Location = new Point((this.Width - this.pnlPaperSize.Width) / 2, (this.Height - this.pnlPaperSize.Height) / 2);
      this.Controls.Add(this.pnlPaperSize);
      this.pnlPaperSize.Hide();
      this.pnlPaperSize.Btn6Inch.Click += new EventHandler(this.Btn6Inch_Click);
      this.pnlPaperSize.Btn8Inch.Click += new EventHandler(this.Btn8Inch_Click);
      this.pnlPaperSize.Btn12Inch.Click += new EventHandler(this.Btn12Inch_Click);
      this.pnlWantToPrint = new ucWantPrintPdfExcel();
      this.pnlWantToPrint.Location = new Point((this.Width - this.pnlWantToPrint.Width) / 2, (this.Height - this.pnlWantToPrint.Height) / 2);
      this.Controls.Add(this.pnlWantToPrint);
      this.pnlWantToPrint.Hide();
      this.pnlWantToPrint.BtnNotPrint.Click += new EventHandler(this.BtnPrintNo_Click);
      this.pnlWantToPrint.BtnPrint.Click += new EventHandler(this.BtnPrintYes_Click);
      this.pnlWantToPrint.BtnPdf.Click += new EventHandler(this.BtnPdf_Click);
      this.pnlWantToPrint.BtnExcl.Click += new EventHandler(this.BtnExcel_Click);
      // A second action panel serves the bill-number route. Both panels share the same four
      // handlers, so the actions behave the same whichever route set objSbt.ID.
      this.pnlWantToPrintBillNo = new ucWantPrintPdfExcel();
      this.pnlWantToPrintBillNo.Location = new Point((this.Width - this.pnlWantToPrintBillNo.Width) / 2, (this.Height - this.pnlWantToPrintBillNo.Height) / 2);
      this.Controls.Add(this.pnlWantToPrintBillNo);
      this.pnlWantToPrintBillNo.Hide();
      this.pnlWantToPrintBillNo.BtnNotPrint.Click += new EventHandler(this.BtnPrintNo_Click);
      this.pnlWantToPrintBillNo.BtnPrint.Click += new EventHandler(this.BtnPrintYes_Click);
      this.pnlWantToPrintBillNo.BtnPdf.Click += new EventHandler(this.BtnPdf_Click);
      this.pnlWantToPrintBillNo.BtnExcl.Click += new EventHandler(this.BtnExcel_Click);
    }

    /// <summary>
    /// VisibleChanged fires on both show and hide, so a zero BNAME_ID (nothing chosen) is ignored.
    /// Otherwise the firm name is appended to the title and state selection follows.
    /// </summary>
    private void pnlFirmList_onItemSelect(object sender, EventArgs e)
    {
      if (this.ucFirmList.BNAME_ID == 0)
        return;
      this.ucHeader.LblTitle.Text = this.ucHeader.LblTitle.Text + " (" + this.ucFirmList.FIRM_NAME + ")";
      this.F_STTYPE = this.ucFirmList.F_STTYPE;
      this.BNAME_ID = this.ucFirmList.BNAME_ID;
      this.showStateSelection();
    }

    private void showStateSelection()
    {
      this.pnlHead.Hide();
      this.pnlStateSelction.Enable(true);
      this.pnlStateSelction.Show();
      this.pnlStateSelction.BringToFront();
      this.pnlStateSelction.BtnLocal.Focus();
    }

    private void BtnExup_Click(object sender, EventArgs e)
    {
      this.IsIgst = true;
      this.clearTxt();
    }

    private void BtnLocal_Click(object sender, EventArgs e)
    {
      this.IsIgst = false;
      this.clearTxt();
    }

    /// <summary>
    /// Declining just resets the form; objSbt.ID keeps its last value until the next lookup or row
    /// selection.
    /// </summary>
    private void BtnPrintNo_Click(object sender, EventArgs e)
    {
      this.clearTxt();
    }

    private void BtnPrintYes_Click(object sender, EventArgs e)
    {
      this.pnlWantToPrintBillNo.Hide();
      this.pnlWantToPrint.Hide();
      this.showPaperSize();
    }

    /// <summary>
    /// The PDF is rendered by getPrn with size 6, the same value the 6-inch print button passes.
    /// Cancelling the dialog leaves every panel as it was.
    /// </summary>
    private void BtnPdf_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = clsFileFilter.PdfFile;
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      clsSaveFiles.savePdf(new clsEwayBillPrint().getPrn(this.objSbt.ID, 6), saveFileDialog.FileName);
      this.clearTxt();
    }

    /// <summary>
    /// Reloads the invoice by objSbt.ID before handing objSbt to the CSV generator, so the export
    /// is built from the record of the selected invoice.
    /// </summary>
    private void BtnExcel_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = clsFileFilter.ExcelFile;
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      CSV.GstReports.clsEwayBillCsv ewayBillCsv = new CSV.GstReports.clsEwayBillCsv();
      this.objSbt.GetSBTDetailByID();
      ewayBillCsv.objSbt = this.objSbt;
      clsSaveFiles.saveExcel(ewayBillCsv.genrateCsv(), saveFileDialog.FileName);
      this.clearTxt();
    }

    /// <summary>
    /// Escape in the product list returns to the invoice grid that F2 left from in
    /// gridQuestion_KeyDown.
    /// </summary>
    private void Grid_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      this.gridQuestion.Enable(true);
      this.pnlProductInBill.Hide();
      this.gridQuestion.Focus();
    }

    /// <summary>
    /// The paper-size buttons appear only when clsPrintingComponent reports a printer. Otherwise a
    /// message is shown, the action panels stay hidden, and clearTxt is not called.
    /// </summary>
    private void showPaperSize()
    {
      if (clsPrintingComponent.IsRpcAvilable())
      {
        this.pnlPaperSize.Enable(true);
        this.pnlPaperSize.Show();
        this.pnlPaperSize.BringToFront();
        this.pnlPaperSize.Btn6Inch.Focus();
      }
      else
        MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// paperSize is the inch value of the chosen button (6, 8 or 12); the last argument is always 1
    /// here.
    /// </summary>
    private void printBill(int paperSize)
    {
      new clsEwayBillPrint().printToPrinter(this.objSbt.ID, paperSize, 1);
    }

    private void Btn12Inch_Click(object sender, EventArgs e)
    {
      this.pnlPaperSize.Hide();
      this.printBill(12);
      this.clearTxt();
    }

    private void Btn8Inch_Click(object sender, EventArgs e)
    {
      this.pnlPaperSize.Hide();
      this.printBill(8);
      this.clearTxt();
    }

    private void Btn6Inch_Click(object sender, EventArgs e)
    {
      this.pnlPaperSize.Hide();
      this.printBill(6);
      this.clearTxt();
    }

    /// <summary>
    /// Loads the full party record and shows its name and address in the text box. The grid is
    /// filled party-wise only when the party's state fits the chosen sale type.
    /// </summary>
    private void ucPartyList_onItemSelect(object sender, EventArgs e)
    {
      this.objAms.ID = this.ucPartyList.objAms.ID;
      this.objAms.GetAMSDetailByID();
      this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
      if (!this.IsStateCodeMatched())
        return;
      this.IsPartyWiseQuestionMark = true;
      this.fillGridQustionMark();
    }

    /// <summary>
    /// Passes when the party's state equals the firm's STATE_CODE with local sale, or differs from
    /// it with IGST sale. A failing case clears the party (ID 0, empty text) and returns focus to
    /// the party box so another party can be chosen.
    /// </summary>
    private bool IsStateCodeMatched()
    {
      if (clsStaticMember.getStateCodeById(this.objAms.STATE_CD) == clsStaticMember.STATE_CODE)
      {
        if (this.IsIgst)
        {
          MessageBox.Show("State Code Not Matched.Select Party Again.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          this.objAms.ID = 0;
          this.txtPartyName.Clear();
          this.txtPartyName.Focus();
          return false;
        }
      }
      else if (!this.IsIgst)
      {
        MessageBox.Show("State Code Not Matched.Select Party Again.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.objAms.ID = 0;
        this.txtPartyName.Clear();
        this.txtPartyName.Focus();
        return false;
      }
      return true;
    }

    /// <summary>
    /// Loads printer settings for the firm given by getFirmIdOfFirstPakaa and fills the bill-type
    /// combo. The combo defaults to S_DV, or to "C" when S_DV is null.
    /// </summary>
    private void fmSale_Load(object sender, EventArgs e)
    {
      clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
      this.gridQuestion.Hide();
      new clsBillTypeCombo().fillCombo(this.cmbInvType);
      this.cmbInvType.SelectedValue = clsBsetStaticMember.S_DV != null ? clsBsetStaticMember.S_DV : "C";
      this.pnlModifyPartyDateWise.Hide();
    }

    /// <summary>
    /// Each edit refills the party list. A message appears only when the list stays hidden and no
    /// party is chosen yet; clearing the text hides the list.
    /// </summary>
    private void txtPartyName_TextChanged(object sender, EventArgs e)
    {
      if (this.txtPartyName.Text.Trim() != "")
      {
        this.ucPartyList.SALE_CACR = this.cmbInvType.SelectedValue.ToString();
        this.ucPartyList.fillList(this.txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
        if (this.ucPartyList.Visible || this.objAms.ID != 0)
          return;
        this.ShowMessage("No Party Found. Press F2 To Add New Party.");
      }
      else
        this.ucPartyList.Hide();
    }

    /// <summary>
    /// Escape turns off IsRequired, so txtPartyName_Validating lets focus move to the date.
    /// Entering the box again turns the flag back on.
    /// </summary>
    private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Down)
        this.ucPartyList.Focus();
      if (e.KeyCode != Keys.Escape)
        return;
      this.txtPartyName.IsRequired = false;
      this.dtInvDate.Focus();
      this.ucPartyList.Hide();
    }

    private void pnlBillOrChallanSelection_VisibleChanged(object sender, EventArgs e)
    {
      this.pnlHead.Show();
      this.dtInvDate.Focus();
    }

    /// <summary>
    /// Typing "?" as the bill number and then committing a bill type opens the party/date choice.
    /// cmbInvType_Validating does the same when focus leaves the combo.
    /// </summary>
    private void cmbInvType_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (this.txtInvNo.Text !=  "?")
        return;
      this.pnlModifyPartyDateWise.Show();
      this.btnModifyDateWise.Focus();
    }

    /// <summary>
    /// Runs when focus leaves the bill number. An empty box or a number with no matching ID does
    /// nothing. Otherwise the bill must pass the format check and then the sale-type check, and
    /// each failure shows a message and returns focus to the bill number.
    /// </summary>
    private void txtInvNo_Validating(object sender, CancelEventArgs e)
    {
      if (string.IsNullOrEmpty(this.txtInvNo.Text.Trim()))
        return;
      this.objSbt.BILL_NO = this.txtInvNo.Text;
      this.objSbt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
      this.objSbt.getSbtIdByBillNo();
      if (this.objSbt.ID <= 0)
        return;
      this.objSbt.GetSBTDetailByID();
      if (this.billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
      {
        if (this.objSbt.F_COMP == EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
        {
          this.ShowMessage("Given Bill Exits In Challan Only.");
          this.txtInvNo.Focus();
          return;
        }
      }
      else if (this.billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY && this.objSbt.F_COMP != EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
      {
        this.ShowMessage("Given Bill Exits In Bill Only.");
        this.txtInvNo.Focus();
        return;
      }
      // IGST mode accepts only the distribution and wholesale IGST bill types, and local mode only
      // the two local ones.
      if (this.IsIgst)
      {
        if (this.objSbt.F_BILLTYPE !=  GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST && this.objSbt.F_BILLTYPE !=  GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
        {
          this.ShowMessage("Unable To Perform Any Action, Given Bill Number Created By Local Sale...");
          this.txtInvNo.Focus();
          return;
        }
      }
      else if (this.objSbt.F_BILLTYPE !=  GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL && this.objSbt.F_BILLTYPE !=  GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL)
      {
        this.ShowMessage("Unable To Perform Any Action, Given Bill Number Created By IGST Sale...");
        this.txtInvNo.Focus();
        return;
      }
      this.objSbt.GetSBTDetailByID();
      // A cancelled invoice asks first: Yes shows the action panel, No resets the form, and any
      // other result leaves the form as it is.
      if (this.objSbt.F_CANCEL)
      {
        DialogResult dialogResult = MessageBox.Show("Invoice Cancelled, Want To Perform Action?", "E-Way Bill", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dialogResult == DialogResult.Yes)
        {
          this.pnlWantToPrintBillNo.Enable(true);
          this.pnlWantToPrintBillNo.Show();
          this.pnlWantToPrintBillNo.BringToFront();
          this.pnlWantToPrintBillNo.BtnNotPrint.Focus();
        }
        else
        {
          if (dialogResult != DialogResult.No)
            return;
          this.clearTxt();
        }
      }
      else
      {
        this.pnlWantToPrintBillNo.Enable(true);
        this.pnlWantToPrintBillNo.Show();
        this.pnlWantToPrintBillNo.BringToFront();
        this.pnlWantToPrintBillNo.BtnNotPrint.Focus();
      }
    }

    /// <summary>
    /// Filters by M_ID, by the combo's cash/credit value and by the start date STDT. The value is
    /// unboxed as a char, so the combo must hold a char. billTypes becomes a quoted,
    /// comma-separated pair: codes A and B give 'A','B'.
    /// </summary>
    private void fillGridQustionMark()
    {
      this.objSbt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
      this.objSbt.CASH_CRDT = (char) this.cmbInvType.SelectedValue;
      this.objSbt.F_DATE = GstBilling.AppClass.clsStaticMember.STDT;
      string billTypes = !this.IsIgst ? "'" + GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "'" : "'" + GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "'";
      DataTable invoiceCashOrCreditForEwayBill;
      // A party is used only when both its ID and the text box are set. The same test later
      // chooses between party-wise and date-wise scrolling.
      if (this.objAms.ID != 0 && !string.IsNullOrEmpty(this.txtPartyName.Text))
        invoiceCashOrCreditForEwayBill = this.objSbt.getAllInvoiceCashOrCreditForEwayBill(false, billTypes);
      else
        invoiceCashOrCreditForEwayBill = this.objSbt.getAllInvoiceCashOrCreditForEwayBill(true, billTypes);
      // With rows, the header is disabled and the grid takes focus, then objExt scrolls it by
      // party ID or by the date text. With no rows, a message appears and focus returns to the
      // bill number.
      if (invoiceCashOrCreditForEwayBill.Rows.Count > 0)
      {
        this.pnlHead.Enable(false);
        this.gridQuestion.DataSource = invoiceCashOrCreditForEwayBill;
        this.gridQuestion.PerformLayout();
        this.objExt.questionMarkGrid(this.gridQuestion, this.IsIgst, this.IsPartyWiseQuestionMark);
        this.pnlModifyPartyDateWise.Hide();
        this.gridQuestion.Show();
        this.gridQuestion.Focus();
        if (this.objAms.ID != 0 && !string.IsNullOrEmpty(this.txtPartyName.Text))
          this.objExt.scrollToQuestionGrid_PartyWise(this.gridQuestion, this.objAms.ID);
        else
          this.objExt.scrollToQuestionGrid(this.gridQuestion, this.dtInvDate.Text, "Date");
      }
      else
      {
        MessageBox.Show("No Record Found.", "Sale Search", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.txtInvNo.Focus();
      }
    }

    /// <summary>
    /// Party-wise search starts from the party box. The grid is filled later, in
    /// ucPartyList_onItemSelect, once a valid party is picked.
    /// </summary>
    private void btnModifyPartyWise_Click(object sender, EventArgs e)
    {
      this.pnlModifyPartyDateWise.Hide();
      this.txtPartyName.Focus();
    }

    private void btnModifyDateWise_Click(object sender, EventArgs e)
    {
      this.IsPartyWiseQuestionMark = false;
      this.fillGridQustionMark();
    }

    private void bntModifyClose_Click(object sender, EventArgs e)
    {
      this.pnlModifyPartyDateWise.Hide();
      this.txtInvNo.Focus();
    }

    /// <summary>
    /// Resets the header and hides every overlay for the next invoice. The bill type is set to 'C'
    /// and then to S_DV, so S_DV is what remains. The date is reset through
    /// clsDate.setCurrentMasked.
    /// </summary>
    private void clearTxt()
    {
      this.pnlHead.Show();
      this.pnlStateSelction.Hide();
      this.pnlWantToPrintBillNo.Hide();
      this.pnlPaperSize.Hide();
      this.dtInvDate.Enabled = true;
      this.Enable(true);
      this.txtInvNo.Clear();
      this.cmbInvType.SelectedValue =  'C';
      this.txtPartyName.Clear();
      this.objAms.ID = 0;
      this.cmbInvType.Enabled = true;
      this.gridQuestion.Hide();
      this.pnlWantToPrint.Hide();
      this.dtInvDate.Enabled = true;
      this.dtInvDate.Focus();
      this.cmbInvType.SelectedValue = GstBilling.MemoryTable.clsBsetStaticMember.S_DV;
      clsDate.setCurrentMasked(this.dtInvDate);
    }

    private void cmbInvType_Validating(object sender, CancelEventArgs e)
    {
      if (this.txtInvNo.Text !=  "?")
        return;
      this.pnlModifyPartyDateWise.Show();
      this.btnModifyDateWise.Focus();
    }

    /// <summary>
    /// Reads Cancel and ID from the current row, then disables the grid and shows the action panel
    /// before any question is asked. For a cancelled invoice, No resets the form and Yes leaves the
    /// panel up.
    /// </summary>
    private void modifyGridRowSelect()
    {
      bool Cancel = Convert.ToBoolean(this.gridQuestion.CurrentRow.Cells["Cancel"].Value);
      this.objSbt.ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
      this.gridQuestion.ClearSelection();
      this.gridQuestion.Enable(false);
      this.pnlWantToPrint.Enable(true);
      this.pnlWantToPrint.Show();
      this.pnlWantToPrint.BringToFront();
      this.pnlWantToPrint.BtnNotPrint.Focus();
      if (!Cancel)
        return;
      DialogResult dialogResult = MessageBox.Show("Invoice Cancelled, Want To Perform Action?", "E-Way Bill", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (dialogResult == DialogResult.No)
      {
        this.clearTxt();
      }
    }

    /// <summary>
    /// KeyPreview is set, so Escape reaches here before the focused control. It closes the action
    /// panel back to the grid, or closes the party/date choice back to the bill number.
    /// </summary>
    private void fmSale_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      if (this.pnlWantToPrint.Visible)
      {
        this.pnlWantToPrint.Hide();
        this.gridQuestion.Enable(true);
        this.gridQuestion.Focus();
      }
      else
      {
        if (!this.pnlModifyPartyDateWise.Visible)
          return;
        this.pnlModifyPartyDateWise.Hide();
        this.txtInvNo.Focus();
      }
    }

    /// <summary>
    /// Keeps the header disabled while the party/date choice is open, so the bill fields can't
    /// change under it.
    /// </summary>
    private void pnlModifyPartyDateWise_VisibleChanged(object sender, EventArgs e)
    {
      if (this.pnlModifyPartyDateWise.Visible)
        this.pnlHead.Enabled = false;
      else
        this.pnlHead.Enabled = true;
    }

    /// <summary>
    /// F2 shows the products of the current row's invoice, with the form disabled and only the
    /// product panel enabled. Tab selects the row as a double-click does, and Escape leaves the
    /// grid through clearTxt.
    /// </summary>
    private void gridQuestion_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F2)
      {
        this.pnlProductInBill.SBT_ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
        this.pnlProductInBill.fillList();
        this.Enable(false);
        this.pnlProductInBill.Enable(true);
        this.pnlProductInBill.Show();
        this.pnlProductInBill.BringToFront();
        this.pnlProductInBill.Grid.Focus();
      }
      else if (e.KeyCode == Keys.Tab)
        this.modifyGridRowSelect();
      else if (e.KeyCode == Keys.Escape)
        this.clearTxt();
    }

    private void gridQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      this.modifyGridRowSelect();
    }

    /// <summary>
    /// Moves focus into an open party list so the selection is made there.
    /// </summary>
    private void txtPartyName_Leave(object sender, EventArgs e)
    {
      if (!this.ucPartyList.Visible)
        return;
      this.ucPartyList.Focus();
    }

    /// <summary>
    /// Escape in the date, bill number or bill type field closes the whole form.
    /// </summary>
    private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      this.Close();
    }

    private void txtInvNo_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      this.Close();
    }

    private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      this.Close();
    }

    private void txtPartyName_Validating(object sender, CancelEventArgs e)
    {
      // Unless Escape has dropped the required flag, focus can leave only when a party is chosen
      // and text is present. With the list open, focus moves into the list instead.
      if (!this.txtPartyName.IsRequired)
        return;
      if (this.ucPartyList.Visible)
        this.ucPartyList.Focus();
      else if (this.objAms.ID == 0 && !string.IsNullOrEmpty(this.txtPartyName.Text) && !this.ucPartyList.Visible)
        e.Cancel = true;
      else
      {
        // Reached when the list is hidden and either a party is set or the text is empty. With
        // both set, focus may leave; with empty text, leaving is cancelled, so the field can't be
        // skipped without Escape.
        if (this.objAms.ID != 0 && !string.IsNullOrEmpty(this.txtPartyName.Text))
          return;
        this.txtPartyName.Focus();
        e.Cancel = true;
      }
    }

    private void txtPartyName_Enter(object sender, EventArgs e)
    {
      this.txtPartyName.IsRequired = true;
    }

    /// <summary>
    /// In the single-firm case the state panel is already up when the form appears, so focus is put
    /// on the local button again once the form is shown.
    /// </summary>
    private void fmSale_Shown(object sender, EventArgs e)
    {
      if (!this.pnlStateSelction.Visible)
        return;
      this.pnlStateSelction.BtnLocal.Focus();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the header (date, bill number limited to 6 characters, bill type, party), the
    /// party/date choice panel and the invoice grid. It also wires the form's Load, Shown and
    /// KeyDown handlers and turns on KeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlHead = new Panel();
      this.cmbInvType = new CustomControl.CustomComboBox();
      this.label9 = new Label();
      this.txtPartyName = new CustomControl.AlfaCharTxtBox();
      this.dtInvDate = new CustomControl.MaskedDate();
      this.txtInvNo = new CustomControl.AlfaCharTxtBox();
      this.label6 = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.pnlModifyPartyDateWise = new Panel();
      this.btnModifyDateWise = new Button();
      this.btnModifyPartyWise = new Button();
      this.bntModifyClose = new Button();
      this.gridQuestion = new DataGridView();
      this.pnlHead.SuspendLayout();
      this.pnlModifyPartyDateWise.SuspendLayout();
      ((ISupportInitialize) this.gridQuestion).BeginInit();
      this.SuspendLayout();
      this.pnlHead.BackColor = Color.Cornsilk;
      this.pnlHead.BorderStyle = BorderStyle.FixedSingle;
      this.pnlHead.Controls.Add(this.cmbInvType);
      this.pnlHead.Controls.Add(this.label9);
      this.pnlHead.Controls.Add(this.txtPartyName);
      this.pnlHead.Controls.Add(this.dtInvDate);
      this.pnlHead.Controls.Add(this.txtInvNo);
      this.pnlHead.Controls.Add(this.label6);
      this.pnlHead.Controls.Add(this.label2);
      this.pnlHead.Controls.Add(this.label1);
      this.pnlHead.Font = new Font("Verdana", 10.5f);
      this.pnlHead.Location = new Point(6, 39);
      this.pnlHead.Name = "pnlHead";
      this.pnlHead.Size = new Size(1004, 37);
      this.pnlHead.TabIndex = 98;
      this.cmbInvType.BackColor = Color.Yellow;
      this.cmbInvType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbInvType.FormattingEnabled = true;
      this.cmbInvType.Location = new Point(516, 5);
      this.cmbInvType.Name = "cmbInvType";
      this.cmbInvType.Size = new Size(104, 25);
      this.cmbInvType.TabIndex = 2;
      this.cmbInvType.Validating += new CancelEventHandler(this.cmbInvType_Validating);
      this.cmbInvType.SelectionChangeCommitted += new EventHandler(this.cmbInvType_SelectionChangeCommitted);
      this.cmbInvType.KeyDown += new KeyEventHandler(this.cmbInvType_KeyDown);
      this.label9.AutoSize = true;
      this.label9.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label9.Location = new Point(421, 9);
      this.label9.Name = "label9";
      this.label9.Size = new Size(92, 18);
      this.label9.TabIndex = 14;
      this.label9.Text = "Bill Type :";
      this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
      this.txtPartyName.IsRequired = true;
      this.txtPartyName.Location = new Point(718, 5);
      this.txtPartyName.MaxLength = 100;
      this.txtPartyName.Name = "txtPartyName";
      this.txtPartyName.Size = new Size(275, 25);
      this.txtPartyName.TabIndex = 4;
      this.txtPartyName.TextChanged += new EventHandler(this.txtPartyName_TextChanged);
      this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
      this.txtPartyName.Leave += new EventHandler(this.txtPartyName_Leave);
      this.txtPartyName.Enter += new EventHandler(this.txtPartyName_Enter);
      this.txtPartyName.Validating += new CancelEventHandler(this.txtPartyName_Validating);
      this.dtInvDate.CustomFormat = "dd/MM/yyyy";
      this.dtInvDate.IsMaxMin = true;
      this.dtInvDate.Location = new Point(75, 5);
      this.dtInvDate.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
      this.dtInvDate.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
      this.dtInvDate.Name = "dtInvDate";
      this.dtInvDate.Size = new Size(115, 25);
      this.dtInvDate.TabIndex = 0;
      this.dtInvDate.KeyDown += new KeyEventHandler(this.dtInvDate_KeyDown);
      this.txtInvNo.BorderStyle = BorderStyle.FixedSingle;
      this.txtInvNo.IsRequired = false;
      this.txtInvNo.Location = new Point(299, 6);
      this.txtInvNo.MaxLength = 6;
      this.txtInvNo.Name = "txtInvNo";
      this.txtInvNo.Size = new Size(97, 25);
      this.txtInvNo.TabIndex = 1;
      this.txtInvNo.KeyDown += new KeyEventHandler(this.txtInvNo_KeyDown);
      this.txtInvNo.Validating += new CancelEventHandler(this.txtInvNo_Validating);
      this.label6.AutoSize = true;
      this.label6.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label6.Location = new Point(652, 9);
      this.label6.Name = "label6";
      this.label6.Size = new Size(63, 18);
      this.label6.TabIndex = 5;
      this.label6.Text = "Party :";
      this.label2.AutoSize = true;
      this.label2.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label2.Location = new Point(12, 8);
      this.label2.Name = "label2";
      this.label2.Size = new Size(60, 18);
      this.label2.TabIndex = 1;
      this.label2.Text = "Date :";
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label1.Location = new Point(215, 9);
      this.label1.Name = "label1";
      this.label1.Size = new Size(81, 18);
      this.label1.TabIndex = 0;
      this.label1.Text = "Bill No. :";
      this.pnlModifyPartyDateWise.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
      this.pnlModifyPartyDateWise.BorderStyle = BorderStyle.FixedSingle;
      this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyDateWise);
      this.pnlModifyPartyDateWise.Controls.Add(this.btnModifyPartyWise);
      this.pnlModifyPartyDateWise.Controls.Add(this.bntModifyClose);
      this.pnlModifyPartyDateWise.Location = new Point(279, 223);
      this.pnlModifyPartyDateWise.Name = "pnlModifyPartyDateWise";
      this.pnlModifyPartyDateWise.Size = new Size(458, 61);
      this.pnlModifyPartyDateWise.TabIndex = 104;
      this.pnlModifyPartyDateWise.VisibleChanged += new EventHandler(this.pnlModifyPartyDateWise_VisibleChanged);
      this.btnModifyDateWise.Anchor = AnchorStyles.Bottom;
      this.btnModifyDateWise.BackColor = Color.Gold;
      this.btnModifyDateWise.FlatStyle = FlatStyle.Popup;
      this.btnModifyDateWise.Font = new Font("Arial Rounded MT Bold", 14.25f);
      this.btnModifyDateWise.ForeColor = Color.Black;
      this.btnModifyDateWise.Location = new Point(168, 11);
      this.btnModifyDateWise.Name = "btnModifyDateWise";
      this.btnModifyDateWise.Size = new Size(120, 36);
      this.btnModifyDateWise.TabIndex = 29;
      this.btnModifyDateWise.Text = "Date Wise";
      this.btnModifyDateWise.UseVisualStyleBackColor = false;
      this.btnModifyDateWise.Click += new EventHandler(this.btnModifyDateWise_Click);
      this.btnModifyPartyWise.Anchor = AnchorStyles.Bottom;
      this.btnModifyPartyWise.BackColor = Color.Gold;
      this.btnModifyPartyWise.FlatStyle = FlatStyle.Popup;
      this.btnModifyPartyWise.Font = new Font("Arial Rounded MT Bold", 14.25f);
      this.btnModifyPartyWise.ForeColor = Color.Black;
      this.btnModifyPartyWise.Location = new Point(32, 11);
      this.btnModifyPartyWise.Name = "btnModifyPartyWise";
      this.btnModifyPartyWise.Size = new Size(120, 36);
      this.btnModifyPartyWise.TabIndex = 28;
      this.btnModifyPartyWise.Text = "Party Wise";
      this.btnModifyPartyWise.UseVisualStyleBackColor = false;
      this.btnModifyPartyWise.Click += new EventHandler(this.btnModifyPartyWise_Click);
      this.bntModifyClose.Anchor = AnchorStyles.Bottom;
      this.bntModifyClose.BackColor = Color.Gold;
      this.bntModifyClose.FlatStyle = FlatStyle.Popup;
      this.bntModifyClose.Font = new Font("Arial Rounded MT Bold", 14.25f);
      this.bntModifyClose.ForeColor = Color.Black;
      this.bntModifyClose.Location = new Point(304, 11);
      this.bntModifyClose.Name = "bntModifyClose";
      this.bntModifyClose.Size = new Size(120, 36);
      this.bntModifyClose.TabIndex = 27;
      this.bntModifyClose.Text = "Close";
      this.bntModifyClose.UseVisualStyleBackColor = false;
      this.bntModifyClose.Click += new EventHandler(this.bntModifyClose_Click);
      this.gridQuestion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridQuestion.Location = new Point(6, 78);
      this.gridQuestion.Name = "gridQuestion";
      this.gridQuestion.Size = new Size(1004, 550);
      this.gridQuestion.TabIndex = 106;
      this.gridQuestion.MouseDoubleClick += new MouseEventHandler(this.gridQuestion_MouseDoubleClick);
      this.gridQuestion.KeyDown += new KeyEventHandler(this.gridQuestion_KeyDown);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.WhiteSmoke;
      this.ClientSize = new Size(1016, 640);
      this.ControlBox = false;
      this.Controls.Add(this.pnlModifyPartyDateWise);
      this.Controls.Add(this.pnlHead);
      this.Controls.Add(this.gridQuestion);
      this.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "fmEwayBill";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "E-Way Bill";
      this.Load += new EventHandler(this.fmSale_Load);
      this.Shown += new EventHandler(this.fmSale_Shown);
      this.KeyDown += new KeyEventHandler(this.fmSale_KeyDown);
      this.pnlHead.ResumeLayout(false);
      this.pnlHead.PerformLayout();
      this.pnlModifyPartyDateWise.ResumeLayout(false);
      ((ISupportInitialize) this.gridQuestion).EndInit();
      this.ResumeLayout(false);
    }
  }
}
