/*
 * Builds a monthly GST input register for one firm and date range, showing tax owed on outward
 * supplies and services against input tax credit from purchases, inward services, returns and
 * journal or cash-book adjustments. Show checks the dates and firm, stores them in
 * clsInputRegisterStaticMember and loads the opening balance from the previous month's GMAIN
 * record. Leaving the cess opening box runs every fill method in a fixed order, because later
 * totals read the text of boxes that earlier steps filled. It then saves this month's closing
 * balances to GMAIN, where the next month's run reads them as its opening balance. Print and PDF
 * export turn the report into text for a raw printer, a laser printer or a PDF file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using Excel = Microsoft.Office.Interop.Excel;
using GstBilling.MemoryTable;
using GstBilling.GstReports.InputRegister;
using GstBilling.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
namespace GstBilling.GstReports
{
    public partial class fmInputRegister : Form
    {
        /// <summary>
        /// One GMAIN object is shared by the opening lookup, the opening save and the closing save.
        /// getOpingFromGmain sets its BNAME_ID and M_ID, and the later opening update relies on
        /// those values still being there.
        /// </summary>
        GMAIN objGmain = new GMAIN();
        clsInputRegisterOutwardSupplies objOutwardSupplies = new clsInputRegisterOutwardSupplies();
        clsInputRegisterOutwardServices objOutwardServices = new clsInputRegisterOutwardServices();
        clsInputRegisterInwardSupplies objInwardSupplies = new clsInputRegisterInwardSupplies();
        clsInputRegisterInwardServices objInwardServices = new clsInputRegisterInwardServices();
        clsInputRegisterPurchaseReturn objPurchaseReturn = new clsInputRegisterPurchaseReturn();
        clsInputRegisterSaleReturn objSaleReturn = new clsInputRegisterSaleReturn();
        clsInputRegisterIOSupplies objIoSupplies = new clsInputRegisterIOSupplies();
        /// <summary>
        /// Header, firm picker, paper-size and export panels are built in code at run time, not in
        /// the designer.
        /// </summary>
        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UcCommon.ucPaperSize pnlPaperSize;
        UcCommon.ucExport pnlExport;
        /// <summary>
        /// Selected firm id. It is filled from the picker, or directly when there is only one firm
        /// row.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Null means no usable firm is chosen, and Show refuses to run while it is null.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Paper width in inches (6, 8 or 12), set just before the report text is generated.
        /// </summary>
        int PAPER_SIZE;
        /// <summary>
        /// Opening balances as loaded from GMAIN. They are kept so that leaving the cess box can
        /// tell whether the user edited any of the four amounts.
        /// </summary>
        decimal OP_CGST, OP_SGST, OP_IGST, OP_CESS;
        public fmInputRegister()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            
            pnlTitle.LblTitle.Text = "Input Register";
            // With more than one firm row the user must pick a firm on an overlay panel. With one
            // firm, the id and state type are resolved at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the overlay using the form size at this point in construction.
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                // Single-firm path: F_STTYPE gets its value here, so Show can run without any
                // picker.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }
            #region Pnl Paper Size

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            // Stays hidden until Print is pressed. Each size button hides it and prints at that
            // width.
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;
            
            #endregion
         
            #region pdf

            pnlExport = new UcCommon.ucExport();
            // The export panel is set for PDF only. Only its PDF button is wired.
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((Width - pnlExport.Width) / 2, (Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += BtnPdf_Click;

            #endregion
        }

        void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            // printBill stores the width and sends the generated text to the firm's configured
            // printer.
            printBill(12);
            dtStdate.Focus();
        }

        void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdate.Focus();
        }

        void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdate.Focus();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Each selection appends the firm name in brackets to the current title text.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A selection with id 0 clears F_STTYPE, so Show then reports "Please Select Firm"
            // instead of running.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the picker was open.
            this.Enable(true);
            dtStdate.Focus();
        }
        private void fmInputRegister_Load(object sender, EventArgs e)
        {
            // When the first such firm's GSTIN equals one fixed constant, the purchase-return
            // label gets an extra suffix. Only the caption changes, not the figures.
            int firstPakaaFirmId = clsStaticMember.getFirmIdOfFirstPakaa();
            if (clsStaticMember.getFirmGstin(firstPakaaFirmId) == GstBilling.EntryStaticMember.clsStatMemRendarenCustomer.TELVETEC_PHARMACEUTICAL_AGENCY)
            {
                nrrPurchaseReturn.Text = nrrPurchaseReturn.Text + " [Post Sale CN]";
            }
            // The opening panel and the result panel start hidden. Show reveals the first, and
            // leaving the cess box swaps it for the second.
            pnlOpeing.Hide();
            pnlShow.Hide();
            // While the picker is showing, everything except the picker is disabled so no report
            // can start without a firm.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                dtStdate.Focus();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {

            // Rejects an end date earlier than the start date. Equal dates are allowed, giving a
            // one-day range.
            if (dtEndDate.Value.Date < dtStdate.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtStdate.Focus();
                return;
            }
            if (!F_STTYPE.HasValue)
            {
                this.ShowMessage("Please Select Firm.");
                dtStdate.Focus();
                return;
            }
            // Date pickers and Show are locked after the first run. The range cannot change
            // without reopening the form, and the shared static values stay fixed.
            dtStdate.Enabled = false;
            dtEndDate.Enabled = false;
            btnShow.Enabled = false;
            // Period and firm go into shared static members. SaveUpdateGmain and getOpingFromGmain
            // read BNAME_ID back from there.
            clsInputRegisterStaticMember.STDT = dtStdate.Value.Date;
            clsInputRegisterStaticMember.ENDDT = dtEndDate.Value.Date;
            clsInputRegisterStaticMember.BNAME_ID = BNAME_ID;
            // F_STTYPE holds a value here: the check above stops Show after a picker selection
            // with BNAME_ID 0, which clears it.
            clsInputRegisterStaticMember.F_STTYPE = F_STTYPE.Value;
            pnlOpeing.Show();
            pnlOpeing.BringToFront();
            txtCgstOpeing.Focus();
            // Runs after the panel is shown so the opening boxes display the loaded values. OP_
            // fields are set here before the user can edit anything.
            getOpingFromGmain();
        }

        private void fillOutwardSupplies()
        {
            // Every amount is written as text with two decimals. Later steps parse these texts
            // back, so the boxes act as the working store between fill methods.
            txtTaxValOutwardIgstReg.Text = objOutwardSupplies.getTaxValIgstReg().ToString("0.00");
            txtTaxValOutwardLocalReg.Text = objOutwardSupplies.getTaxValLocalReg().ToString("0.00");
            txtTaxValOutwardIgstConsumer.Text = objOutwardSupplies.getTaxValIgstConsumer().ToString("0.00");
            txtTaxValOutwardLocalConsumer.Text = objOutwardSupplies.getTaxValLocalConsumer().ToString("0.00");

            txtOutwardIgstReg.Text = objOutwardSupplies.getIgstReg().ToString("0.00");
            txtOutwardIgstConsumer.Text = objOutwardSupplies.getIgstConsumer().ToString("0.00");

            txtOutwardCgstReg.Text = objOutwardSupplies.getCgstReg().ToString("0.00");
            txtOutwardCgstConsumer.Text = objOutwardSupplies.getCgstConsumer().ToString("0.00");

            // SGST is not fetched separately: the SGST boxes copy the CGST text, which assumes an
            // equal split of local tax.
            txtOutwardSgstReg.Text = txtOutwardCgstReg.Text;
            txtOutwardSgstConsumer.Text = txtOutwardCgstConsumer.Text;

            // Taxable value is the sum of four parts: inter-state and local, each for registered
            // buyers and consumers.
            decimal totalTaxValOutward = (Convert.ToDecimal(txtTaxValOutwardIgstReg.Text) + Convert.ToDecimal(txtTaxValOutwardLocalReg.Text)
                + Convert.ToDecimal(txtTaxValOutwardIgstConsumer.Text) + Convert.ToDecimal(txtTaxValOutwardLocalConsumer.Text));
            txtTotalTaxValOutward.Text = totalTaxValOutward.ToString("0.00");

            decimal totalIgstOutward = Convert.ToDecimal(txtOutwardIgstReg.Text) + Convert.ToDecimal(txtOutwardIgstConsumer.Text);
            txtOutwardTotalIgst.Text = totalIgstOutward.ToString("0.00");

            // The CGST total also fills the SGST total. For example, CGST of 120.50 registered and
            // 30.00 consumer gives 150.50 in both boxes.
            decimal totalCgstOutward = Convert.ToDecimal(txtOutwardCgstReg.Text) + Convert.ToDecimal(txtOutwardCgstConsumer.Text);
            txtOutwardTotalCgst.Text = totalCgstOutward.ToString("0.00");
            txtOutwardTotalSgst.Text = totalCgstOutward.ToString("0.00");
            txtExemptedSale.Text = objOutwardSupplies.getExemptedSale().ToString("0.00");
        }

        private void fillOutwardServices()
        {
            // Same layout as outward supplies, but for services and with no exempted figure.
            txtTaxValOutwardServicesIgstReg.Text = objOutwardServices.getTaxValIgstReg().ToString("0.00");
            txtTaxValOutwardServicesLocalReg.Text = objOutwardServices.getTaxValLocalReg().ToString("0.00");
            txtTaxValOutwardServicesIgstConsumer.Text = objOutwardServices.getTaxValIgstConsumer().ToString("0.00");
            txtTaxValOutwardServicesLocalConsumer.Text = objOutwardServices.getTaxValLocalConsumer().ToString("0.00");

            txtOutwardServicesIgstReg.Text = objOutwardServices.getIgstReg().ToString("0.00");
            txtOutwardServicesIgstConsumer.Text = objOutwardServices.getIgstConsumer().ToString("0.00");

            txtOutwardServicesCgstReg.Text = objOutwardServices.getCgstReg().ToString("0.00");
            txtOutwardServicesCgstConsumer.Text = objOutwardServices.getCgstConsumer().ToString("0.00");

            // SGST again mirrors CGST, here for outward services.
            txtOutwardServicesSgstReg.Text = txtOutwardServicesCgstReg.Text;
            txtOutwardServicesSgstConsumer.Text = txtOutwardServicesCgstConsumer.Text;

            decimal totalTaxValOutwardServices = (Convert.ToDecimal(txtTaxValOutwardServicesIgstReg.Text) + Convert.ToDecimal(txtTaxValOutwardServicesLocalReg.Text)
                + Convert.ToDecimal(txtTaxValOutwardServicesIgstConsumer.Text) + Convert.ToDecimal(txtTaxValOutwardServicesLocalConsumer.Text));
            txtTotalTaxValOutwardServices.Text = totalTaxValOutwardServices.ToString("0.00");

            decimal totalIgstOutwardServices = Convert.ToDecimal(txtOutwardServicesIgstReg.Text) + Convert.ToDecimal(txtOutwardServicesIgstConsumer.Text);
            txtOutwardServicesTotalIgst.Text = totalIgstOutwardServices.ToString("0.00");


            decimal totalCgstOutwardServices = Convert.ToDecimal(txtOutwardServicesCgstReg.Text) + Convert.ToDecimal(txtOutwardServicesCgstConsumer.Text);
            txtOutwardServicesTotalCgst.Text = totalCgstOutwardServices.ToString("0.00");
            txtOutwardServicesTotalSgst.Text = totalCgstOutwardServices.ToString("0.00");
        }
        private void fillInwardSupplies()
        {
            // Inward supplies have only inter-state and local columns, with no registered or
            // consumer split.
            txtTaxValInwardSuppliesIgst.Text = objInwardSupplies.getTaxValIgst().ToString("0.00");
            txtTaxValInwardSuppliesLocal.Text = objInwardSupplies.getTaxValLocal().ToString("0.00");

            decimal totalTaxValInwardSupplies = Convert.ToDecimal(txtTaxValInwardSuppliesIgst.Text) + Convert.ToDecimal(txtTaxValInwardSuppliesLocal.Text);
            txtTotalTaxValInwardSupplies.Text = totalTaxValInwardSupplies.ToString("0.00");

            txtInwardSuppliesIgst.Text = objInwardSupplies.getIgst().ToString("0.00");
            // With a single row, each total box simply repeats the row value.
            txtTotalIgstInwardSupplies.Text = txtInwardSuppliesIgst.Text;
            txtInwardSuppliesCgst.Text = objInwardSupplies.getCgst().ToString("0.00");
            txtTotalCgstInwardSupplies.Text = txtInwardSuppliesCgst.Text;
            // SGST row and total copy the CGST values, as for outward supplies.
            txtInwardSuppliesSgst.Text = txtInwardSuppliesCgst.Text;
            txtTotalSgstInwardSupplies.Text = txtTotalCgstInwardSupplies.Text;
            txtExmptedPurchase.Text = objInwardSupplies.getExemptedPurchase().ToString("0.00");
        }
        private void fillInwardServices()
        {
            // Each inward-services figure adds the normal amount and the _Ship amount from the
            // same data object.
            txtTaxValInwardServicesIgst.Text = (objInwardServices.getTaxValIgst() + objInwardServices.getTaxValIgst_Ship()).ToString("0.00");
            txtTaxValInwardServicesLocal.Text = (objInwardServices.getTaxValLocal() + objInwardServices.getTaxValLocal_Ship()).ToString("0.00");

            decimal totalTaxValInwardServices = Convert.ToDecimal(txtTaxValInwardServicesIgst.Text) + Convert.ToDecimal(txtTaxValInwardServicesLocal.Text);
            txtTotalTaxValInwardServices.Text = totalTaxValInwardServices.ToString("0.00");

            txtInwardServicesIgst.Text = (objInwardServices.getIgst() + objInwardServices.getIgst_Ship()).ToString("0.00");
            txtTotalIgstInwardServices.Text = txtInwardServicesIgst.Text;
            txtInwardServicesCgst.Text = (objInwardServices.getCgst() + objInwardServices.getCgst_Ship()).ToString("0.00");
            txtTotalCgstInwardServices.Text = txtInwardServicesCgst.Text;
            txtInwardServicesSgst.Text = txtInwardServicesCgst.Text;
            txtTotalSgstInwardServices.Text = txtTotalCgstInwardServices.Text;
            txtExmptedInwardServices.Text = objInwardServices.getExemptedPurchase().ToString("0.00");
        }
        /// <summary>
        /// Must run after fillInwardSupplies and fillInwardServices, because the net lines below
        /// parse their total boxes.
        /// </summary>
        private void fillPurchaseReturn()
        {
            txtTaxValPurchaseReturnIgst.Text = objPurchaseReturn.getTaxValIgst().ToString("0.00");
            txtTaxValPurchaseReturnLocal.Text = objPurchaseReturn.getTaxValLocal().ToString("0.00");

            decimal totalTaxValPurReturn = Convert.ToDecimal(txtTaxValPurchaseReturnIgst.Text) + Convert.ToDecimal(txtTaxValPurchaseReturnLocal.Text);
            txtTotalTaxValPurchaseReturn.Text = totalTaxValPurReturn.ToString("0.00");

            txtPurchaseReturnIgst.Text = objPurchaseReturn.getIgst().ToString("0.00");
            txtTotalIgstPurchaseReturn.Text = txtPurchaseReturnIgst.Text;
            txtPurchaseReturnCgst.Text = objPurchaseReturn.getCgst().ToString("0.00");
            txtTotalCgstPurchaseReturn.Text = txtPurchaseReturnCgst.Text;
            txtPurchaseReturnSgst.Text = txtPurchaseReturnCgst.Text;
            txtTotalSgstPurchaseReturn.Text = txtTotalCgstPurchaseReturn.Text;

            // Net input credit is inward supplies plus inward services minus purchase returns. For
            // example, 1000.00 + 200.00 − 150.00 gives 1050.00.
            txtTotalTaxValLess.Text = (Convert.ToDecimal(txtTotalTaxValInwardSupplies.Text) + Convert.ToDecimal(txtTotalTaxValInwardServices.Text) - Convert.ToDecimal(txtTotalTaxValPurchaseReturn.Text)).ToString("0.00");
            txtTotalIgstLess.Text = (Convert.ToDecimal(txtTotalIgstInwardSupplies.Text) + Convert.ToDecimal(txtTotalIgstInwardServices.Text) - Convert.ToDecimal(txtTotalIgstPurchaseReturn.Text)).ToString("0.00");
            txtTotalCgstLess.Text = (Convert.ToDecimal(txtTotalCgstInwardSupplies.Text) + Convert.ToDecimal(txtTotalCgstInwardServices.Text) - Convert.ToDecimal(txtTotalCgstPurchaseReturn.Text)).ToString("0.00");
            txtTotalSgstLess.Text = (Convert.ToDecimal(txtTotalSgstInwardSupplies.Text) + Convert.ToDecimal(txtTotalSgstInwardServices.Text) - Convert.ToDecimal(txtTotalSgstPurchaseReturn.Text)).ToString("0.00");
     
        }

        private void fillSaleReturn()
        {
            // The CN check box decides whether sale returns count. When unchecked, every
            // sale-return box is set to 0.00 so later parses still find numbers.
            if (chkCN.Checked)
            {
                lblSaleReturn.Show();
                tableSaleReturn.Show();

                txtTaxValSaleReturnIgst.Text = objSaleReturn.getTaxValIgst().ToString("0.00");
                txtTaxValSaleReturnLocal.Text = objSaleReturn.getTaxValLocal().ToString("0.00");

                decimal totalTaxValSaleReturn = Convert.ToDecimal(txtTaxValSaleReturnIgst.Text) + Convert.ToDecimal(txtTaxValSaleReturnLocal.Text);
                txtTotalTaxValSaleReturn.Text = totalTaxValSaleReturn.ToString("0.00");

                txtSaleReturnIgst.Text = objSaleReturn.getIgst().ToString("0.00");
                txtTotalIgstSaleReturn.Text = txtSaleReturnIgst.Text;
                txtSaleReturnCgst.Text = objSaleReturn.getCgst().ToString("0.00");
                // Sale-return CGST and SGST totals use the boxes named ...SaleLess. fillFinal
                // reads these same boxes.
                txtTotalCgstSaleLess.Text = txtSaleReturnCgst.Text;
                txtSaleReturnSgst.Text = txtSaleReturnCgst.Text;
                txtTotalSgstSaleLess.Text = txtSaleReturnSgst.Text;
            }
            else
            {
                lblSaleReturn.Hide();
                tableSaleReturn.Hide();

                txtTaxValSaleReturnIgst.Text = "0.00";
                txtTaxValSaleReturnLocal.Text = "0.00";
                txtTotalTaxValSaleReturn.Text = "0.00";
                txtSaleReturnIgst.Text = "0.00";
                txtTotalIgstSaleReturn.Text = "0.00";
                txtSaleReturnCgst.Text = "0.00";
                txtTotalCgstSaleLess.Text = "0.00";
                txtSaleReturnSgst.Text = "0.00";
                txtTotalSgstSaleLess.Text = "0.00";
            }
        }

        /// <summary>
        /// Must run last among the fill steps. It parses the outward totals, the net input credit,
        /// the sale-return totals and the opening ITC boxes filled earlier.
        /// </summary>
        private void fillFinal()
        {
            // Tax liability for each tax is outward supplies plus outward services. Cess is always
            // 0.00 on this form.
            decimal taxLiabilityIgst = Convert.ToDecimal(txtOutwardTotalIgst.Text) + Convert.ToDecimal(txtOutwardServicesTotalIgst.Text);
            txtTaxLiabilityIgst.Text = taxLiabilityIgst.ToString("0.00");

            decimal taxLiabilityCgst = Convert.ToDecimal(txtOutwardTotalCgst.Text) + Convert.ToDecimal(txtOutwardServicesTotalCgst.Text);
            txtTaxLiabilityCgst.Text = taxLiabilityCgst.ToString("0.00");

            decimal taxLiabilitySgst = Convert.ToDecimal(txtOutwardTotalSgst.Text) + Convert.ToDecimal(txtOutwardServicesTotalSgst.Text);
            txtTaxLiabilitySgst.Text = taxLiabilitySgst.ToString("0.00");

            txtTaxLiabilityCess.Text = "0.00";

            // Input credit copies the net figures that fillPurchaseReturn computed.
            txtInputTaxCreditIgst.Text = txtTotalIgstLess.Text;
            txtInputTaxCreditCgst.Text = txtTotalCgstLess.Text;
            txtInputTaxCreditSgst.Text = txtTotalSgstLess.Text;
            txtInputTaxCreditCess.Text = "0.00";

            if (chkCN.Checked)
            {
                txtInputTaxCreditIgstSaleReturn.Text = txtTotalIgstSaleReturn.Text;
                txtInputTaxCreditCgstSaleReturn.Text = txtTotalCgstSaleLess.Text;
                txtInputTaxCreditSgstSaleReturn.Text = txtTotalSgstSaleLess.Text;
                txtInputTaxCreditCessSaleReturn.Text = "0.00";
            }
            else
            {
                txtInputTaxCreditIgstSaleReturn.Text = "0.00";
                txtInputTaxCreditCgstSaleReturn.Text = "0.00";
                txtInputTaxCreditSgstSaleReturn.Text = "0.00";
                txtInputTaxCreditCessSaleReturn.Text = "0.00";
                // With CN off, row 4 of the credit table is collapsed to zero height so the zeroed
                // sale-return row does not show.
                tableItc.RowStyles[4].SizeType = SizeType.Absolute;
                tableItc.RowStyles[4].Height = 0;

            
            }
            // Adjustment rows show the journal and cash-book sums with the sign flipped. For
            // example, a journal of 40 plus a cash book of 60 shows -100.00 and lowers the
            // balance.
            txtTaxIoIgst.Text = (-(objIoSupplies.getIgstJournal() + objIoSupplies.getIgstCashBook())).ToString("0.00");
            txtTaxIoCgst.Text = (-(objIoSupplies.getCgstJournal() + objIoSupplies.getCgstCashBook())).ToString("0.00");
            txtTaxIoSgst.Text = (-(objIoSupplies.getSgstJournal() + objIoSupplies.getSgstCashBook())).ToString("0.00");
            txtTaxIoCess.Text = "0.00";

            // Balance per tax is opening ITC + input credit + sale-return credit + adjustment −
            // liability. For example, 500 + 1050 + 0 − 100 − 1200 = 250. These totals become the
            // month's closing values in GMAIN.
            txtTotalIgst.Text = (Convert.ToDecimal(txtOpeingItcIgst.Text) + Convert.ToDecimal(txtInputTaxCreditIgst.Text) + Convert.ToDecimal(txtInputTaxCreditIgstSaleReturn.Text) + Convert.ToDecimal(txtTaxIoIgst.Text) - Convert.ToDecimal(txtTaxLiabilityIgst.Text)).ToString();
            txtTotalCgst.Text = (Convert.ToDecimal(txtOpeingItcCgst.Text) + Convert.ToDecimal(txtInputTaxCreditCgst.Text) + Convert.ToDecimal(txtInputTaxCreditCgstSaleReturn.Text) + Convert.ToDecimal(txtTaxIoCgst.Text) - Convert.ToDecimal(txtTaxLiabilityCgst.Text)).ToString();
            txtTotalSgst.Text = (Convert.ToDecimal(txtOpeingItcSgst.Text) + Convert.ToDecimal(txtInputTaxCreditSgst.Text) + Convert.ToDecimal(txtInputTaxCreditSgstSaleReturn.Text) + Convert.ToDecimal(txtTaxIoSgst.Text) - Convert.ToDecimal(txtTaxLiabilitySgst.Text)).ToString();
            txtTotalCess.Text = "0.00";
            // The final label is the sum of the IGST, CGST, SGST and cess balances.
            lblFinalAmt.Text = (Convert.ToDecimal(txtTotalIgst.Text) + Convert.ToDecimal(txtTotalCgst.Text) + Convert.ToDecimal(txtTotalSgst.Text) + Convert.ToDecimal(txtTotalCess.Text)).ToString("0.00");
        }
        /// <summary>
        /// Runs when focus leaves the cess opening box, the last opening field, and drives the
        /// whole report build. Convert.ToDecimal throws on text that is not a number.
        /// </summary>
        private void txtCessOpeing_Validating(object sender, CancelEventArgs e)
        {
            // The save prompt appears only when at least one of the four opening amounts differs
            // from what getOpingFromGmain loaded. The default button is No.
            if (OP_CGST != Convert.ToDecimal(txtCgstOpeing.Text) || OP_SGST != Convert.ToDecimal(txtSgstOpeing.Text) || OP_IGST != Convert.ToDecimal(txtIgstOpeing.Text) || OP_CESS != Convert.ToDecimal(txtCessOpeing.Text))
            {
                DialogResult result = MessageBox.Show("Want To Save Opeing Balance?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // Stepping back by the day-of-month lands on the last day of the previous
                    // month. For example, 15 May becomes 30 April, giving month 4. The edited
                    // openings are stored as that month's closing values.
                    objGmain.F_MONTH = dtStdate.Value.AddDays(-dtStdate.Value.Day).Month;
                    objGmain.ID = objGmain.getIdByMonth();
                    // Only an existing previous-month record is updated. If none exists, the
                    // edited amounts are still used for this report but are not stored as that
                    // month's closing.
                    if (objGmain.ID > 0)
                    {
                        objGmain.GetGMAINDetailByID();
                        objGmain.F_CLCGST = Convert.ToDecimal(txtCgstOpeing.Text);
                        objGmain.F_CLSGST = Convert.ToDecimal(txtSgstOpeing.Text);
                        objGmain.F_CLIGST = Convert.ToDecimal(txtIgstOpeing.Text);
                        objGmain.F_CLCESS = Convert.ToDecimal(txtCessOpeing.Text);
                        objGmain.ModifyGMAIN();
                    }
                }
            }
            pnlOpeing.Hide();
            pnlShow.Show();
            // The order matters: each fill parses boxes written by earlier ones, and
            // SaveUpdateGmain reads the final totals.
            fillOpeing();
            fillOutwardSupplies();
            fillOutwardServices();
            fillInwardSupplies();
            fillInwardServices();
            fillPurchaseReturn();
            fillSaleReturn();
            fillFinal();
            SaveUpdateGmain();
            // Locks the result boxes after they are filled, since they come from computed values.
            readOnlyTxt();
        }

        private void fillOpeing()
        {
            // Copies the user's opening amounts into the opening-ITC row that fillFinal adds into
            // the balances.
            txtOpeingItcIgst.Text = txtIgstOpeing.Text;
            txtOpeingItcCgst.Text = txtCgstOpeing.Text;
            txtOpeingItcSgst.Text = txtSgstOpeing.Text;
            txtOpeingItcCess.Text = txtCessOpeing.Text;
        }

        private void gmainMemberValSet()
        {
            objGmain.SDATE = dtStdate.Value.Date;
            objGmain.EDATE = dtEndDate.Value.Date;
            // F_MONTH is the start date's month, so a range that runs into another month is still
            // stored under the start month.
            objGmain.F_MONTH = dtStdate.Value.Month;
            objGmain.F_OPCGST = Convert.ToDecimal(txtOpeingItcCgst.Text);
            objGmain.F_OPSGST = Convert.ToDecimal(txtOpeingItcSgst.Text);
            objGmain.F_OPIGST = Convert.ToDecimal(txtOpeingItcIgst.Text);
            objGmain.F_OPCESS = Convert.ToDecimal(txtOpeingItcCess.Text);
            // Closing values are the computed balances. The next month's getOpingFromGmain loads
            // them as its opening amounts.
            objGmain.F_CLCGST = Convert.ToDecimal(txtTotalCgst.Text);
            objGmain.F_CLSGST = Convert.ToDecimal(txtTotalSgst.Text);
            objGmain.F_CLIGST = Convert.ToDecimal(txtTotalIgst.Text);
            objGmain.F_CLCESS = Convert.ToDecimal(txtTotalCess.Text);
        }

        private void SaveUpdateGmain()
        {
            // Looks up this firm's record for the start month, then updates it if found or inserts
            // a new one. Repeated runs for the same month overwrite the record rather than adding
            // another.
            objGmain.BNAME_ID = clsInputRegisterStaticMember.BNAME_ID;
            objGmain.M_ID = clsStaticMember.M_ID;
            objGmain.F_MONTH = dtStdate.Value.Month;
            int idbymonth = objGmain.getIdByMonth();
            // Field values are set after the lookup. On the insert path ID is not assigned here.
            gmainMemberValSet();
            if (idbymonth > 0)
            {
                objGmain.ID = idbymonth;
                objGmain.ModifyGMAIN();
            }
            else
            {
                objGmain.SaveGMAIN();
            }
        }
        private void getOpingFromGmain()
        {
            objGmain.BNAME_ID = clsInputRegisterStaticMember.BNAME_ID;
            objGmain.M_ID = clsStaticMember.M_ID;

            // In April no earlier record is looked up, and the openings show whatever closing
            // values objGmain currently holds. In any other month, the previous month's closing
            // record is loaded if one exists.
            if (dtStdate.Value.Month != 04)
            {
                objGmain.F_MONTH = dtStdate.Value.AddDays(-dtStdate.Value.Day).Month;
                objGmain.ID = objGmain.getIdByMonth();
                if (objGmain.ID > 0)
                {
                    objGmain.GetGMAINDetailByID();
                }
            }
            // Saved for comparison in txtCessOpeing_Validating. They are captured before the
            // negative reset below, so a reset to zero counts as an edit there.
            OP_CGST = objGmain.F_CLCGST;
            OP_SGST = objGmain.F_CLSGST;
            OP_IGST = objGmain.F_CLIGST;
            OP_CESS = objGmain.F_CLCESS;

            txtCgstOpeing.Text = objGmain.F_CLCGST.ToString("0.00");
            txtSgstOpeing.Text = objGmain.F_CLSGST.ToString("0.00");
            txtIgstOpeing.Text = objGmain.F_CLIGST.ToString("0.00");
            txtCessOpeing.Text = objGmain.F_CLCESS.ToString("0.00");
            // Only when CGST, SGST and IGST are all negative are the three reset to 0.00. If just
            // one or two are negative, they stay as loaded, and cess is never reset.
            if (Convert.ToDecimal(txtCgstOpeing.Text) < 0 && Convert.ToDecimal(txtSgstOpeing.Text) < 0 && Convert.ToDecimal(txtIgstOpeing.Text) < 0)
            {
                txtCgstOpeing.Text = "0.00";
                txtSgstOpeing.Text = "0.00";
                txtIgstOpeing.Text = "0.00";
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void readOnlyTxt()
        {
            // Sets result text boxes to read-only, both directly in the panel and one level down
            // inside TableLayoutPanels. Boxes nested deeper are not reached.
            if (pnlShow.Controls != null)
            {
                foreach (Control item in pnlShow.Controls)
                {
                    if (item is TextBox)
                    {
                        (item as TextBox).ReadOnly = true;
                    }
                    else if (item is TableLayoutPanel)
                    {
                        if (item.Controls != null)
                        {
                            foreach (Control item2 in item.Controls)
                            {
                                if (item2 is TextBox)
                                {
                                    (item2 as TextBox).ReadOnly = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing first asks for a paper width. The chosen size button then calls printBill.
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        private void printBill(int paperSize)
        {
            PAPER_SIZE = paperSize;
            printToPrinter();
        }
        /// <summary>
        /// PDF export always uses the 12-inch layout, whatever size was last used for printing.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = clsFileFilter.PdfFile;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                PAPER_SIZE = 12;
                // The same report text used for printing is passed to clsSaveFiles.savePdf with
                // the chosen file name.
                clsSaveFiles.savePdf(genratePrn(), sfd.FileName);
                pnlExport.Hide();
                dtStdate.Focus();
            }
        }
        private StringBuilder genratePrn()
        {
            // getDetails builds the report text, which all output paths share.
            return getDetails();
        }
        private void printToPrinter()
        {
            StringBuilder sb = genratePrn();
            // Loads the printer settings stored for this firm before choosing how to print.
            clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            // Setting 'D' sends raw text to the system default printer after clsStringFormating
            // strips Unicode characters. Any other setting builds a PrintDocument through
            // laserPrint and prints it.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings ps = new PrinterSettings();
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                PrintDocument pd = new Printing.laserPrint().PrintToLaser(sb, false);
                pd.Print();
            }

        }
    }

}
