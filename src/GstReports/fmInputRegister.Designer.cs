using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text;
using System;
using System.Xml.Serialization;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.Printing;

namespace GstBilling.GstReports
{
	public partial class fmInputRegister : System.Windows.Forms.Form
	{
		private StringBuilder getDetails()
		{
			clsBnameMemory.getDetailByBnameId(BNAME_ID);
			clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
			var PRINTER_NAME = clsPrinterStaticMember.F_PRINTER;
			int LINE = 0;
			var strDetail = new StringBuilder();
			if (PAPER_SIZE == 6)
			{
				strDetail.AppendLine(clsDotMatrixCommand.page6);
			}
			else if (PAPER_SIZE == 8)
			{
				strDetail.AppendLine(clsDotMatrixCommand.page8);
			}
			else
			{
				strDetail.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
			}
			string gstin = "GSTIN : " + clsBnameMemory.N_GSTIN;
			string gstnSelectionType = "   FY : " + clsStaticMember.ASSESMENT_YEAR;
			string firmName1 = "Business Name : " + clsBnameMemory.N_NAME;
			string returnPeriodTitle = "Return Period : ";
			String returnPeriod = returnPeriodTitle + dtStdate.Value.ToString("dd/MM/yyy") + " To " + dtEndDate.Value.ToString("dd/MM/yyy");
			strDetail.AppendLine(gstin.PadRight(30, ' ') + firmName1);
			strDetail.AppendLine(gstnSelectionType.PadRight(30, ' ') + returnPeriod);
			LINE = LINE + 2;
			var cgstOpeing = txtOpeingItcCgst.Text.PadLeft(14);
			var sgstOpeing = txtOpeingItcSgst.Text.PadLeft(14);
			var igstOpeing = txtOpeingItcIgst.Text.PadLeft(14);
			var cessOpeing = txtOpeingItcCess.Text.PadLeft(14);
			strDetail.AppendLine("┌─────────────────────────────────────────────────────────────┐");
			strDetail.AppendLine("│                        Opening                              │");
			strDetail.AppendLine("├───────────────┬──────────────┬───────────────┬──────────────┤");
			strDetail.AppendLine("│     CGST      │     SGST     │     IGST      │     CESS     │");
			strDetail.AppendLine("├───────────────┼──────────────┼───────────────┼──────────────┤");
			strDetail.AppendLine("│" + cgstOpeing + " │" + sgstOpeing + "│" + igstOpeing + " │" + cessOpeing + "│");
			strDetail.AppendLine("└───────────────┴──────────────┴───────────────┴──────────────┘");
			LINE = LINE + 7;
			var sectionNameO1 = "Inter-State Sup. to Reg.Taxpayers".PadRight(34, ' ');
			var sectionNameO2 = "Intra-State Sup. to Reg.Taxpayers".PadRight(34, ' ');
			var sectionNameO3 = "Inter-State Supplies to Consumer".PadRight(34, ' ');
			var sectionNameO4 = "Intra-State Supplies to Consumer".PadRight(34, ' ');
			var taxValOutwardIgstReg = txtTaxValOutwardIgstReg.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardLocalReg = txtTaxValOutwardLocalReg.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardIgstConsumer = txtTaxValOutwardIgstConsumer.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardLocalConsumer = txtTaxValOutwardLocalConsumer.Text.ToString().PadLeft(11, ' ');
			var outwardIgstReg = txtOutwardIgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardIgstConsumer = txtOutwardIgstConsumer.Text.ToString().PadLeft(10, ' ');
			var outwardCgstReg = txtOutwardCgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardCgstConsumer = txtOutwardCgstConsumer.Text.ToString().PadLeft(10, ' ');
			var outwardSgstReg = txtOutwardSgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardSgstConsumer = txtOutwardSgstConsumer.Text.ToString().PadLeft(10, ' ');
			var totalTaxValOutward = txtTotalTaxValOutward.Text.ToString().PadLeft(11, ' ');
			var outwardTotalIgst = txtOutwardTotalIgst.Text.ToString().PadLeft(11, ' ');
			var outwardTotalCgst = txtOutwardTotalCgst.Text.ToString().PadLeft(11, ' ');
			var outwardTotalSgst = txtOutwardTotalSgst.Text.ToString().PadLeft(11, ' ');
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Outward Supplies" + clsDotMatrixCommand.bold_off);
			strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
			strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine(sectionNameO1 + "│" + taxValOutwardIgstReg + "│" + outwardIgstReg + "│          │          ");
			strDetail.AppendLine(sectionNameO2 + "│" + taxValOutwardLocalReg + "│          │" + outwardCgstReg + "│" + outwardSgstReg);
			strDetail.AppendLine(sectionNameO3 + "│" + taxValOutwardIgstConsumer + "│" + outwardIgstConsumer + "│          │          ");
			strDetail.AppendLine(sectionNameO4 + "│" + taxValOutwardLocalConsumer + "│          │" + outwardCgstConsumer + "│" + outwardSgstConsumer);
			strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("Tot.Tax Liability on Ourward Supp. " + totalTaxValOutward + outwardTotalIgst + outwardTotalCgst + outwardTotalSgst);
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Exempted Sale :->" + clsDotMatrixCommand.bold_off + txtExemptedSale.Text);
			LINE = LINE + 11;

			var taxValOutwardServicesIgstReg = txtTaxValOutwardServicesIgstReg.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardServicesLocalReg = txtTaxValOutwardServicesLocalReg.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardServicesIgstConsumer = txtTaxValOutwardServicesIgstConsumer.Text.ToString().PadLeft(11, ' ');
			var taxValOutwardServicesLocalConsumer = txtTaxValOutwardServicesLocalConsumer.Text.ToString().PadLeft(11, ' ');
			var outwardServicesIgstReg = txtOutwardServicesIgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardServicesIgstConsumer = txtOutwardServicesIgstConsumer.Text.ToString().PadLeft(10, ' ');
			var outwardServicesCgstReg = txtOutwardServicesCgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardServicesCgstConsumer = txtOutwardServicesCgstConsumer.Text.ToString().PadLeft(10, ' ');
			var outwardServicesSgstReg = txtOutwardServicesSgstReg.Text.ToString().PadLeft(10, ' ');
			var outwardServicesSgstConsumer = txtOutwardServicesSgstConsumer.Text.ToString().PadLeft(10, ' ');
			var totalTaxValOutwardServices = txtTotalTaxValOutwardServices.Text.ToString().PadLeft(11, ' ');
			var outwardServicesTotalIgst = txtOutwardServicesTotalIgst.Text.ToString().PadLeft(11, ' ');
			var outwardServicesTotalCgst = txtOutwardServicesTotalCgst.Text.ToString().PadLeft(11, ' ');
			var outwardServicesTotalSgst = txtOutwardServicesTotalSgst.Text.ToString().PadLeft(11, ' ');
			strDetail.AppendLine("");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Outward Services" + clsDotMatrixCommand.bold_off);
			strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
			strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine("Inter-State Ser. to Reg.Taxpayers │" + taxValOutwardServicesIgstReg + "│" + outwardServicesIgstReg + "│          │          ");
			strDetail.AppendLine("Intra-State Ser. to Reg.Taxpayers │" + taxValOutwardServicesLocalReg + "│          │" + outwardServicesCgstReg + "│" + outwardServicesSgstReg);
			strDetail.AppendLine("Inter-State Services to Consumer  │" + taxValOutwardServicesIgstConsumer + "│" + outwardServicesIgstConsumer + "│          │          ");
			strDetail.AppendLine("Intra-State Services to Consumer  │" + taxValOutwardServicesLocalConsumer + "│          │" + outwardServicesCgstConsumer + "│" + outwardServicesSgstConsumer);
			strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("Tot.Tax Liability on Ourward Serv. " + totalTaxValOutwardServices + outwardServicesTotalIgst + outwardServicesTotalCgst + outwardServicesTotalSgst);

			LINE += 11;
			if (PAPER_SIZE == 6)
			{
				strDetail.AppendLine(clsDotMatrixCommand.formfeed);
			}
			var taxValInwardSuppliesIgst = txtTaxValInwardSuppliesIgst.Text.ToString().PadLeft(11, ' ');
			var taxValInwardSuppliesLocal = txtTaxValInwardSuppliesLocal.Text.ToString().PadLeft(11, ' ');
			var inwardSuppliesIgst = txtInwardSuppliesIgst.Text.ToString().PadLeft(10, ' ');
			var inwardSuppliesCgst = txtInwardSuppliesCgst.Text.ToString().PadLeft(10, ' ');
			var inwardSuppliesSgst = txtInwardSuppliesSgst.Text.ToString().PadLeft(10, ' ');
			var totalTaxValInwardSupplies = txtTotalTaxValInwardSupplies.Text.ToString().PadLeft(11, ' ');
			var totalIgstInwardSupplies = txtTotalIgstInwardSupplies.Text.ToString().PadLeft(11, ' ');
			var totalCgstInwardSupplies = txtTotalCgstInwardSupplies.Text.ToString().PadLeft(11, ' ');
			var totalSgstInwardSupplies = txtTotalSgstInwardSupplies.Text.ToString().PadLeft(11, ' ');
			strDetail.AppendLine("");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Inward Supplies" + clsDotMatrixCommand.bold_off);
			strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
			strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine("Inter-State  Supplies Received    │" + taxValInwardSuppliesIgst + "│" + inwardSuppliesIgst + "│          │          ");
			strDetail.AppendLine("Intra-State  Supplies Received    │" + taxValInwardSuppliesLocal + "│          │" + inwardSuppliesCgst + "│" + inwardSuppliesSgst);
			strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("Tax Liability                      " + totalTaxValInwardSupplies + totalIgstInwardSupplies + totalCgstInwardSupplies + totalSgstInwardSupplies);
			strDetail.AppendLine("───────────────────────────────────────────────────────────────────────────────");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Exempted Purchase :->" + clsDotMatrixCommand.bold_off + txtExmptedPurchase.Text);
			LINE = LINE + 10;


			var taxValInwardServicesIgst = txtTaxValInwardServicesIgst.Text.ToString().PadLeft(11, ' ');
			var taxValInwardServicesLocal = txtTaxValInwardServicesLocal.Text.ToString().PadLeft(11, ' ');
			var inwardServicesIgst = txtInwardServicesIgst.Text.ToString().PadLeft(10, ' ');
			var inwardServicesCgst = txtInwardServicesCgst.Text.ToString().PadLeft(10, ' ');
			var inwardServicesSgst = txtInwardServicesSgst.Text.ToString().PadLeft(10, ' ');
			var totalTaxValInwardServices = txtTotalTaxValInwardServices.Text.ToString().PadLeft(11, ' ');
			var totalIgstInwardServices = txtTotalIgstInwardServices.Text.ToString().PadLeft(11, ' ');
			var totalCgstInwardServices = txtTotalCgstInwardServices.Text.ToString().PadLeft(11, ' ');
			var totalSgstInwardServices = txtTotalSgstInwardServices.Text.ToString().PadLeft(11, ' ');
			strDetail.AppendLine("");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Inward Services" + clsDotMatrixCommand.bold_off);
			strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
			strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine("Inter-State  Services Received    │" + taxValInwardServicesIgst + "│" + inwardServicesIgst + "│          │          ");
			strDetail.AppendLine("Intra-State  Services Received    │" + taxValInwardServicesLocal + "│          │" + inwardServicesCgst + "│" + inwardServicesSgst);
			strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("Tax Liability                      " + totalTaxValInwardServices + totalIgstInwardServices + totalCgstInwardServices + totalSgstInwardServices);
			strDetail.AppendLine("───────────────────────────────────────────────────────────────────────────────");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Exempted Inward Services :->" + clsDotMatrixCommand.bold_off + txtExmptedInwardServices.Text);
			LINE = LINE + 10;


			if (PAPER_SIZE == 8)
			{
				strDetail.AppendLine(clsDotMatrixCommand.formfeed);
			}
			var taxValPurchaseReturnIgst = txtTaxValPurchaseReturnIgst.Text.ToString().PadLeft(11, ' ');
			var taxValPurchaseReturnLocal = txtTaxValPurchaseReturnLocal.Text.ToString().PadLeft(11, ' ');
			var purchaseReturnIgst = txtPurchaseReturnIgst.Text.ToString().PadLeft(10, ' ');
			var purchaseReturnCgst = txtPurchaseReturnCgst.Text.ToString().PadLeft(10, ' ');
			var purchaseReturnSgst = txtPurchaseReturnSgst.Text.ToString().PadLeft(10, ' ');
			var totalTaxValPurchaseReturn = txtTotalTaxValPurchaseReturn.Text.ToString().PadLeft(11, ' ');
			var totalIgstPurchaseReturn = txtTotalIgstPurchaseReturn.Text.ToString().PadLeft(11, ' ');
			var totalCgstPurchaseReturn = txtTotalCgstPurchaseReturn.Text.ToString().PadLeft(11, ' ');
			var totalSgstPurchaseReturn = txtTotalSgstPurchaseReturn.Text.ToString().PadLeft(11, ' ');
			var totalTaxValLess = txtTotalTaxValLess.Text.ToString().PadLeft(11, ' ');
			var totalIgstLess = txtTotalIgstLess.Text.ToString().PadLeft(11, ' ');
			var totalCgstLess = txtTotalCgstLess.Text.ToString().PadLeft(11, ' ');
			var totalSgstLess = txtTotalSgstLess.Text.ToString().PadLeft(11, ' ');
			if (clsStaticMember.getFirmGstin(BNAME_ID) == clsStatMemRendarenCustomer.TELVETEC_PHARMACEUTICAL_AGENCY)
			{
				strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Purchase Return [Post Sale CN]" + clsDotMatrixCommand.bold_off);
			}
			else
			{
				strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Purchase Return" + clsDotMatrixCommand.bold_off);
			}

			strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
			strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine("Inter-State  Purchase Returned    │" + taxValPurchaseReturnIgst + "│" + purchaseReturnIgst + "│          │          ");
			strDetail.AppendLine("Intra-State  Purchase Returned    │" + taxValPurchaseReturnLocal + "│          │" + purchaseReturnCgst + "│" + purchaseReturnSgst);
			strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("Total Return                       " + totalTaxValPurchaseReturn + totalIgstPurchaseReturn + totalCgstPurchaseReturn + totalSgstPurchaseReturn);
			strDetail.AppendLine("───────────────────────────────────────────────────────────────────────────────");
			strDetail.AppendLine("Tax Liab. (Less Purchase Return)   " + totalTaxValLess + totalIgstLess + totalCgstLess + totalSgstLess);
			strDetail.AppendLine("───────────────────────────────────────────────────────────────────────────────");
			LINE = LINE + 11;

			if (PAPER_SIZE == 12)
			{
				strDetail.AppendLine(clsDotMatrixCommand.formfeed);
			}
			if (chkCN.Checked)
			{
				var taxValSaleReturnIgst = txtTaxValSaleReturnIgst.Text.ToString().PadLeft(11, ' ');
				var taxValSaleReturnLocal = txtTaxValSaleReturnLocal.Text.ToString().PadLeft(11, ' ');
				var saleReturnIgst = txtSaleReturnIgst.Text.ToString().PadLeft(10, ' ');
				var saleReturnCgst = txtSaleReturnCgst.Text.ToString().PadLeft(10, ' ');
				var saleReturnSgst = txtSaleReturnSgst.Text.ToString().PadLeft(10, ' ');
				var totalTaxValSaleReturn = txtTotalTaxValSaleReturn.Text.ToString().PadLeft(11, ' ');
				var totalIgstSaleReturn = txtTotalIgstSaleReturn.Text.ToString().PadLeft(11, ' ');
				var totalCgstSaleReturn = txtTotalCgstSaleLess.Text.ToString().PadLeft(11, ' ');
				var totalSgstSaleReturn = txtTotalSgstSaleLess.Text.ToString().PadLeft(11, ' ');
				strDetail.AppendLine(clsDotMatrixCommand.bold_on + "Sale Return" + clsDotMatrixCommand.bold_off);
				strDetail.AppendLine("──────────────────────────────────┬───────────┬──────────┬──────────┬──────────");
				strDetail.AppendLine("Section Name                      │Taxable Val│Total IGST│Total CGST│Total SGST");
				strDetail.AppendLine("──────────────────────────────────┼───────────┼──────────┼──────────┼──────────");
				strDetail.AppendLine("Inter-State  Sale Returned        │" + taxValSaleReturnIgst + "│" + saleReturnIgst + "│          │          ");
				strDetail.AppendLine("Intra-State  Sale Returned        │" + taxValSaleReturnLocal + "│          │" + saleReturnCgst + "│" + saleReturnSgst);
				strDetail.AppendLine("──────────────────────────────────┴───────────┴──────────┴──────────┴──────────");
				strDetail.AppendLine("Total Return                       " + totalTaxValSaleReturn + totalIgstSaleReturn + totalCgstSaleReturn + totalSgstSaleReturn);
				strDetail.AppendLine("───────────────────────────────────────────────────────────────────────────────");
				LINE = LINE + 9;
			}
			var sectionNameT1 = "Opening ITC".PadRight(22, ' ');
			var sectionNameT2 = "Tax Liability".PadRight(22, ' ');
			var sectionNameT3 = "Input Tax Credit".PadRight(22, ' ');
			var sectionNameT3Sr = "Input Tax Credit(S.R.)".PadRight(22, ' ');
			var sectionNameT4 = "Tax O.I/O Supplies*".PadRight(22, ' ');
			var igstOpening = txtOpeingItcIgst.Text.ToString().PadLeft(11, ' ');
			var igstTaxLiability = txtTaxLiabilityIgst.Text.ToString().PadLeft(11, ' ');
			var igstInputTax = txtInputTaxCreditIgst.Text.ToString().PadLeft(11, ' ');
			var igstInputTaxSr = txtInputTaxCreditIgstSaleReturn.Text.ToString().PadLeft(11, ' ');
			var igstInputSupTax = txtTaxIoIgst.Text.ToString().PadLeft(11, ' ');
			var cgstOpening = txtOpeingItcCgst.Text.ToString().PadLeft(10, ' ');
			var cgstTaxLiability = txtTaxLiabilityCgst.Text.ToString().PadLeft(10, ' ');
			var cgstInputTax = txtInputTaxCreditCgst.Text.ToString().PadLeft(10, ' ');
			var cgstInputTaxSr = txtInputTaxCreditCgstSaleReturn.Text.ToString().PadLeft(10, ' ');
			var cgstInputSupTax = txtTaxIoCgst.Text.ToString().PadLeft(10, ' ');
			var sgstOpening = txtOpeingItcSgst.Text.ToString().PadLeft(10, ' ');
			var sgstTaxLiability = txtTaxLiabilitySgst.Text.ToString().PadLeft(10, ' ');
			var sgstInputTax = txtInputTaxCreditSgst.Text.ToString().PadLeft(10, ' ');
			var sgstInputTaxSr = txtInputTaxCreditSgstSaleReturn.Text.ToString().PadLeft(10, ' ');
			var sgstInputSupTax = txtTaxIoSgst.Text.ToString().PadLeft(10, ' ');
			var cessOpening = txtOpeingItcCess.Text.ToString().PadLeft(10, ' ');
			var cessTaxLiability = txtTaxLiabilityCess.Text.ToString().PadLeft(10, ' ');
			var cessInputTax = txtInputTaxCreditCess.Text.ToString().PadLeft(10, ' ');
			var cessInputTaxSr = txtInputTaxCreditCessSaleReturn.Text.ToString().PadLeft(10, ' ');
			var cessInputSupTax = txtTaxIoCess.Text.ToString().PadLeft(10, ' ');
			var totalIgstFooter = txtTotalIgst.Text.ToString().PadLeft(11, ' ');
			var totalCgstFooter = txtTotalCgst.Text.ToString().PadLeft(11, ' ');
			var totalSgstFooter = txtTotalSgst.Text.ToString().PadLeft(11, ' ');
			var totalCessFooter = txtTotalCess.Text.ToString().PadLeft(11, ' ');
			strDetail.AppendLine("");
			strDetail.AppendLine("──────────────────────┬───────────┬──────────┬──────────┬──────────");
			strDetail.AppendLine("Section Name          │    IGST   │   CGST   │   SGST   │    CESS  ");
			strDetail.AppendLine("──────────────────────┼───────────┼──────────┼──────────┼──────────");
			strDetail.AppendLine(sectionNameT1 + "│" + igstOpening + "│" + cgstOpening + "│" + sgstOpening + "│" + cessOpening);
			strDetail.AppendLine(sectionNameT2 + "│" + igstTaxLiability + "│" + cgstTaxLiability + "│" + sgstTaxLiability + "│" + cessTaxLiability);
			strDetail.AppendLine(sectionNameT3 + "│" + igstInputTax + "│" + cgstInputTax + "│" + sgstInputTax + "│" + cessInputTax);
			if (chkCN.Checked)
			{
				strDetail.AppendLine(sectionNameT3Sr + "│" + igstInputTaxSr + "│" + cgstInputTaxSr + "│" + sgstInputTaxSr + "│" + cessInputTaxSr);
			}
			strDetail.AppendLine(sectionNameT4 + "│" + igstInputSupTax + "│" + cgstInputSupTax + "│" + sgstInputSupTax + "│" + cessInputSupTax);
			strDetail.AppendLine("──────────────────────┴───────────┴──────────┴──────────┴──────────");
			strDetail.AppendLine("                       " + totalIgstFooter + totalCgstFooter + totalSgstFooter + totalCessFooter);
			strDetail.AppendLine("───────────────────────────────────────────────────────────────────");
			strDetail.AppendLine(clsDotMatrixCommand.bold_on + lblFinalAmt.Text.PadLeft(46, ' ') + clsDotMatrixCommand.bold_off);
			strDetail.AppendLine("* Tax other than Inward/Outward Supplies ");
			LINE = LINE + 13;
			return strDetail;
		}
		private void btnExport_Click(object sender, EventArgs e)
		{
			pnlExport.Show();
			pnlExport.BringToFront();
		}
		private void fmInputRegister_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (pnlExport.Visible)
				{
					pnlExport.Hide();
					dtStdate.Focus();
				}
				else if (pnlPaperSize.Visible)
				{
					pnlPaperSize.Hide();
					dtStdate.Focus();
				}

			}
		}
		private void fmInputRegister_Shown(object sender, EventArgs e)
		{
			dtStdate.Focus();
		}
		private void chkCN_CheckedChanged(object sender, EventArgs e)
		{
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblPeriod = new System.Windows.Forms.Label();
			this.dtStdate = new System.Windows.Forms.DateTimePicker();
			this.dtEndDate = new System.Windows.Forms.DateTimePicker();
			this.chkCN = new System.Windows.Forms.CheckBox();
			this.btnShow = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlOpeing = new System.Windows.Forms.Panel();
			this.lblOpeing = new System.Windows.Forms.Label();
			this.txtCgstOpeing = new System.Windows.Forms.TextBox();
			this.txtSgstOpeing = new System.Windows.Forms.TextBox();
			this.txtIgstOpeing = new System.Windows.Forms.TextBox();
			this.txtCessOpeing = new System.Windows.Forms.TextBox();
			this.pnlShow = new System.Windows.Forms.Panel();
			this.lblFinalAmt = new System.Windows.Forms.Label();
			this.tableOutward = new System.Windows.Forms.TableLayoutPanel();
			this.lblOutward = new System.Windows.Forms.Label();
			this.txtTaxValOutwardIgstReg = new System.Windows.Forms.TextBox();
			this.txtOutwardIgstReg = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardLocalReg = new System.Windows.Forms.TextBox();
			this.txtOutwardCgstReg = new System.Windows.Forms.TextBox();
			this.txtOutwardSgstReg = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardIgstConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardIgstConsumer = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardLocalConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardCgstConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardSgstConsumer = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValOutward = new System.Windows.Forms.TextBox();
			this.txtOutwardTotalIgst = new System.Windows.Forms.TextBox();
			this.txtOutwardTotalCgst = new System.Windows.Forms.TextBox();
			this.txtOutwardTotalSgst = new System.Windows.Forms.TextBox();
			this.txtExemptedSale = new System.Windows.Forms.TextBox();
			this.tableOutwardServices = new System.Windows.Forms.TableLayoutPanel();
			this.lblOutwardServices = new System.Windows.Forms.Label();
			this.txtTaxValOutwardServicesIgstReg = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesIgstReg = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardServicesLocalReg = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesCgstReg = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesSgstReg = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardServicesIgstConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesIgstConsumer = new System.Windows.Forms.TextBox();
			this.txtTaxValOutwardServicesLocalConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesCgstConsumer = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesSgstConsumer = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValOutwardServices = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesTotalIgst = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesTotalCgst = new System.Windows.Forms.TextBox();
			this.txtOutwardServicesTotalSgst = new System.Windows.Forms.TextBox();
			this.tableInwardSupplies = new System.Windows.Forms.TableLayoutPanel();
			this.lblInwardSupplies = new System.Windows.Forms.Label();
			this.txtTaxValInwardSuppliesIgst = new System.Windows.Forms.TextBox();
			this.txtInwardSuppliesIgst = new System.Windows.Forms.TextBox();
			this.txtTaxValInwardSuppliesLocal = new System.Windows.Forms.TextBox();
			this.txtInwardSuppliesCgst = new System.Windows.Forms.TextBox();
			this.txtInwardSuppliesSgst = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValInwardSupplies = new System.Windows.Forms.TextBox();
			this.txtTotalIgstInwardSupplies = new System.Windows.Forms.TextBox();
			this.txtTotalCgstInwardSupplies = new System.Windows.Forms.TextBox();
			this.txtTotalSgstInwardSupplies = new System.Windows.Forms.TextBox();
			this.txtExmptedPurchase = new System.Windows.Forms.TextBox();
			this.tableInwardServices = new System.Windows.Forms.TableLayoutPanel();
			this.lblInwardServices = new System.Windows.Forms.Label();
			this.txtTaxValInwardServicesIgst = new System.Windows.Forms.TextBox();
			this.txtInwardServicesIgst = new System.Windows.Forms.TextBox();
			this.txtTaxValInwardServicesLocal = new System.Windows.Forms.TextBox();
			this.txtInwardServicesCgst = new System.Windows.Forms.TextBox();
			this.txtInwardServicesSgst = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValInwardServices = new System.Windows.Forms.TextBox();
			this.txtTotalIgstInwardServices = new System.Windows.Forms.TextBox();
			this.txtTotalCgstInwardServices = new System.Windows.Forms.TextBox();
			this.txtTotalSgstInwardServices = new System.Windows.Forms.TextBox();
			this.txtExmptedInwardServices = new System.Windows.Forms.TextBox();
			this.tablePurchaseReturn = new System.Windows.Forms.TableLayoutPanel();
			this.nrrPurchaseReturn = new System.Windows.Forms.Label();
			this.txtTaxValPurchaseReturnIgst = new System.Windows.Forms.TextBox();
			this.txtPurchaseReturnIgst = new System.Windows.Forms.TextBox();
			this.txtTaxValPurchaseReturnLocal = new System.Windows.Forms.TextBox();
			this.txtPurchaseReturnCgst = new System.Windows.Forms.TextBox();
			this.txtPurchaseReturnSgst = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValPurchaseReturn = new System.Windows.Forms.TextBox();
			this.txtTotalIgstPurchaseReturn = new System.Windows.Forms.TextBox();
			this.txtTotalCgstPurchaseReturn = new System.Windows.Forms.TextBox();
			this.txtTotalSgstPurchaseReturn = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValLess = new System.Windows.Forms.TextBox();
			this.txtTotalIgstLess = new System.Windows.Forms.TextBox();
			this.txtTotalCgstLess = new System.Windows.Forms.TextBox();
			this.txtTotalSgstLess = new System.Windows.Forms.TextBox();
			this.tableSaleReturn = new System.Windows.Forms.TableLayoutPanel();
			this.lblSaleReturn = new System.Windows.Forms.Label();
			this.txtTaxValSaleReturnIgst = new System.Windows.Forms.TextBox();
			this.txtSaleReturnIgst = new System.Windows.Forms.TextBox();
			this.txtTaxValSaleReturnLocal = new System.Windows.Forms.TextBox();
			this.txtSaleReturnCgst = new System.Windows.Forms.TextBox();
			this.txtSaleReturnSgst = new System.Windows.Forms.TextBox();
			this.txtTotalTaxValSaleReturn = new System.Windows.Forms.TextBox();
			this.txtTotalIgstSaleReturn = new System.Windows.Forms.TextBox();
			this.txtTotalCgstSaleLess = new System.Windows.Forms.TextBox();
			this.txtTotalSgstSaleLess = new System.Windows.Forms.TextBox();
			this.tableItc = new System.Windows.Forms.TableLayoutPanel();
			this.lblItc = new System.Windows.Forms.Label();
			this.txtOpeingItcIgst = new System.Windows.Forms.TextBox();
			this.txtOpeingItcCgst = new System.Windows.Forms.TextBox();
			this.txtOpeingItcSgst = new System.Windows.Forms.TextBox();
			this.txtOpeingItcCess = new System.Windows.Forms.TextBox();
			this.txtTaxLiabilityIgst = new System.Windows.Forms.TextBox();
			this.txtTaxLiabilityCgst = new System.Windows.Forms.TextBox();
			this.txtTaxLiabilitySgst = new System.Windows.Forms.TextBox();
			this.txtTaxLiabilityCess = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditIgst = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditCgst = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditSgst = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditCess = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditIgstSaleReturn = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditCgstSaleReturn = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditSgstSaleReturn = new System.Windows.Forms.TextBox();
			this.txtInputTaxCreditCessSaleReturn = new System.Windows.Forms.TextBox();
			this.txtTaxIoIgst = new System.Windows.Forms.TextBox();
			this.txtTaxIoCgst = new System.Windows.Forms.TextBox();
			this.txtTaxIoSgst = new System.Windows.Forms.TextBox();
			this.txtTaxIoCess = new System.Windows.Forms.TextBox();
			this.txtTotalIgst = new System.Windows.Forms.TextBox();
			this.txtTotalCgst = new System.Windows.Forms.TextBox();
			this.txtTotalSgst = new System.Windows.Forms.TextBox();
			this.txtTotalCess = new System.Windows.Forms.TextBox();
			this.pnlOpeing.SuspendLayout();
			this.pnlShow.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPeriod
			// 
			this.lblPeriod.AutoSize = true;
			this.lblPeriod.Location = new System.Drawing.Point(12, 52);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Text = "Period From / To";
			// 
			// dtStdate
			// 
			this.dtStdate.CustomFormat = "dd/MM/yyyy";
			this.dtStdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtStdate.Location = new System.Drawing.Point(140, 48);
			this.dtStdate.Name = "dtStdate";
			this.dtStdate.Size = new System.Drawing.Size(130, 23);
			this.dtStdate.TabIndex = 1;
			// 
			// dtEndDate
			// 
			this.dtEndDate.CustomFormat = "dd/MM/yyyy";
			this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtEndDate.Location = new System.Drawing.Point(280, 48);
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.Size = new System.Drawing.Size(130, 23);
			this.dtEndDate.TabIndex = 2;
			// 
			// chkCN
			// 
			this.chkCN.AutoSize = true;
			this.chkCN.Location = new System.Drawing.Point(420, 50);
			this.chkCN.Name = "chkCN";
			this.chkCN.TabIndex = 3;
			this.chkCN.Text = "Sale Return (CN)";
			this.chkCN.UseVisualStyleBackColor = true;
			this.chkCN.CheckedChanged += new System.EventHandler(this.chkCN_CheckedChanged);
			// 
			// btnShow
			// 
			this.btnShow.Location = new System.Drawing.Point(570, 46);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(85, 27);
			this.btnShow.TabIndex = 4;
			this.btnShow.Text = "Show";
			this.btnShow.UseVisualStyleBackColor = true;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(660, 46);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(85, 27);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(750, 46);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(85, 27);
			this.btnExport.TabIndex = 6;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(840, 46);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 27);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.button1_Click);
			this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
			// 
			// pnlOpeing
			// 
			this.pnlOpeing.BackColor = System.Drawing.Color.Cornsilk;
			this.pnlOpeing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOpeing.Controls.Add(this.lblOpeing);
			this.pnlOpeing.Controls.Add(this.txtCgstOpeing);
			this.pnlOpeing.Controls.Add(this.txtSgstOpeing);
			this.pnlOpeing.Controls.Add(this.txtIgstOpeing);
			this.pnlOpeing.Controls.Add(this.txtCessOpeing);
			this.pnlOpeing.Location = new System.Drawing.Point(250, 120);
			this.pnlOpeing.Name = "pnlOpeing";
			this.pnlOpeing.Size = new System.Drawing.Size(480, 70);
			this.pnlOpeing.TabIndex = 8;
			// 
			// lblOpeing
			// 
			this.lblOpeing.Location = new System.Drawing.Point(4, 4);
			this.lblOpeing.Name = "lblOpeing";
			this.lblOpeing.Size = new System.Drawing.Size(470, 20);
			this.lblOpeing.Text = "Opening ITC   CGST / SGST / IGST / CESS";
			// 
			// txtCgstOpeing
			// 
			this.txtCgstOpeing.Location = new System.Drawing.Point(4, 32);
			this.txtCgstOpeing.Name = "txtCgstOpeing";
			this.txtCgstOpeing.Size = new System.Drawing.Size(110, 23);
			this.txtCgstOpeing.TabIndex = 9;
			this.txtCgstOpeing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtSgstOpeing
			// 
			this.txtSgstOpeing.Location = new System.Drawing.Point(122, 32);
			this.txtSgstOpeing.Name = "txtSgstOpeing";
			this.txtSgstOpeing.Size = new System.Drawing.Size(110, 23);
			this.txtSgstOpeing.TabIndex = 10;
			this.txtSgstOpeing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtIgstOpeing
			// 
			this.txtIgstOpeing.Location = new System.Drawing.Point(240, 32);
			this.txtIgstOpeing.Name = "txtIgstOpeing";
			this.txtIgstOpeing.Size = new System.Drawing.Size(110, 23);
			this.txtIgstOpeing.TabIndex = 11;
			this.txtIgstOpeing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCessOpeing
			// 
			this.txtCessOpeing.Location = new System.Drawing.Point(358, 32);
			this.txtCessOpeing.Name = "txtCessOpeing";
			this.txtCessOpeing.Size = new System.Drawing.Size(110, 23);
			this.txtCessOpeing.TabIndex = 12;
			this.txtCessOpeing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCessOpeing.Validating += new System.ComponentModel.CancelEventHandler(this.txtCessOpeing_Validating);
			// 
			// pnlShow
			// 
			this.pnlShow.AutoScroll = true;
			this.pnlShow.Location = new System.Drawing.Point(0, 80);
			this.pnlShow.Name = "pnlShow";
			this.pnlShow.Size = new System.Drawing.Size(1000, 560);
			this.pnlShow.TabIndex = 13;
			this.pnlShow.Controls.Add(this.lblOutward);
			this.pnlShow.Controls.Add(this.tableOutward);
			// 
			// lblOutward
			// 
			this.lblOutward.Location = new System.Drawing.Point(8, 4);
			this.lblOutward.Name = "lblOutward";
			this.lblOutward.Size = new System.Drawing.Size(400, 20);
			this.lblOutward.Text = "Outward Supplies";
			// 
			// tableOutward
			// 
			this.tableOutward.ColumnCount = 5;
			this.tableOutward.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableOutward.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutward.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutward.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutward.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutward.RowCount = 7;
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State Sup. to Reg.Taxpayers", AutoSize = true }, 0, 1);
			this.tableOutward.Controls.Add(this.txtTaxValOutwardIgstReg, 1, 1);
			this.tableOutward.Controls.Add(this.txtOutwardIgstReg, 2, 1);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State Sup. to Reg.Taxpayers", AutoSize = true }, 0, 2);
			this.tableOutward.Controls.Add(this.txtTaxValOutwardLocalReg, 1, 2);
			this.tableOutward.Controls.Add(this.txtOutwardCgstReg, 3, 2);
			this.tableOutward.Controls.Add(this.txtOutwardSgstReg, 4, 2);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State Supplies to Consumer", AutoSize = true }, 0, 3);
			this.tableOutward.Controls.Add(this.txtTaxValOutwardIgstConsumer, 1, 3);
			this.tableOutward.Controls.Add(this.txtOutwardIgstConsumer, 2, 3);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State Supplies to Consumer", AutoSize = true }, 0, 4);
			this.tableOutward.Controls.Add(this.txtTaxValOutwardLocalConsumer, 1, 4);
			this.tableOutward.Controls.Add(this.txtOutwardCgstConsumer, 3, 4);
			this.tableOutward.Controls.Add(this.txtOutwardSgstConsumer, 4, 4);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 5);
			this.tableOutward.Controls.Add(this.txtTotalTaxValOutward, 1, 5);
			this.tableOutward.Controls.Add(this.txtOutwardTotalIgst, 2, 5);
			this.tableOutward.Controls.Add(this.txtOutwardTotalCgst, 3, 5);
			this.tableOutward.Controls.Add(this.txtOutwardTotalSgst, 4, 5);
			this.tableOutward.Controls.Add(new System.Windows.Forms.Label() { Text = "Exempted Sale", AutoSize = true }, 0, 6);
			this.tableOutward.Controls.Add(this.txtExemptedSale, 1, 6);
			this.tableOutward.Location = new System.Drawing.Point(8, 26);
			this.tableOutward.Name = "tableOutward";
			this.tableOutward.Size = new System.Drawing.Size(740, 196);
			this.tableOutward.TabIndex = 14;
			this.txtTaxValOutwardIgstReg.Name = "txtTaxValOutwardIgstReg";
			this.txtTaxValOutwardIgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardIgstReg.Name = "txtOutwardIgstReg";
			this.txtOutwardIgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardLocalReg.Name = "txtTaxValOutwardLocalReg";
			this.txtTaxValOutwardLocalReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardCgstReg.Name = "txtOutwardCgstReg";
			this.txtOutwardCgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardSgstReg.Name = "txtOutwardSgstReg";
			this.txtOutwardSgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardIgstConsumer.Name = "txtTaxValOutwardIgstConsumer";
			this.txtTaxValOutwardIgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardIgstConsumer.Name = "txtOutwardIgstConsumer";
			this.txtOutwardIgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardLocalConsumer.Name = "txtTaxValOutwardLocalConsumer";
			this.txtTaxValOutwardLocalConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardCgstConsumer.Name = "txtOutwardCgstConsumer";
			this.txtOutwardCgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardSgstConsumer.Name = "txtOutwardSgstConsumer";
			this.txtOutwardSgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValOutward.Name = "txtTotalTaxValOutward";
			this.txtTotalTaxValOutward.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardTotalIgst.Name = "txtOutwardTotalIgst";
			this.txtOutwardTotalIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardTotalCgst.Name = "txtOutwardTotalCgst";
			this.txtOutwardTotalCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardTotalSgst.Name = "txtOutwardTotalSgst";
			this.txtOutwardTotalSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExemptedSale.Name = "txtExemptedSale";
			this.txtExemptedSale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblOutwardServices);
			this.pnlShow.Controls.Add(this.tableOutwardServices);
			// 
			// lblOutwardServices
			// 
			this.lblOutwardServices.Location = new System.Drawing.Point(8, 230);
			this.lblOutwardServices.Name = "lblOutwardServices";
			this.lblOutwardServices.Size = new System.Drawing.Size(400, 20);
			this.lblOutwardServices.Text = "Outward Services";
			// 
			// tableOutwardServices
			// 
			this.tableOutwardServices.ColumnCount = 5;
			this.tableOutwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableOutwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableOutwardServices.RowCount = 6;
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State Sup. to Reg.Taxpayers", AutoSize = true }, 0, 1);
			this.tableOutwardServices.Controls.Add(this.txtTaxValOutwardServicesIgstReg, 1, 1);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesIgstReg, 2, 1);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State Sup. to Reg.Taxpayers", AutoSize = true }, 0, 2);
			this.tableOutwardServices.Controls.Add(this.txtTaxValOutwardServicesLocalReg, 1, 2);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesCgstReg, 3, 2);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesSgstReg, 4, 2);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State Supplies to Consumer", AutoSize = true }, 0, 3);
			this.tableOutwardServices.Controls.Add(this.txtTaxValOutwardServicesIgstConsumer, 1, 3);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesIgstConsumer, 2, 3);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State Supplies to Consumer", AutoSize = true }, 0, 4);
			this.tableOutwardServices.Controls.Add(this.txtTaxValOutwardServicesLocalConsumer, 1, 4);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesCgstConsumer, 3, 4);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesSgstConsumer, 4, 4);
			this.tableOutwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 5);
			this.tableOutwardServices.Controls.Add(this.txtTotalTaxValOutwardServices, 1, 5);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesTotalIgst, 2, 5);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesTotalCgst, 3, 5);
			this.tableOutwardServices.Controls.Add(this.txtOutwardServicesTotalSgst, 4, 5);
			this.tableOutwardServices.Location = new System.Drawing.Point(8, 252);
			this.tableOutwardServices.Name = "tableOutwardServices";
			this.tableOutwardServices.Size = new System.Drawing.Size(740, 168);
			this.tableOutwardServices.TabIndex = 15;
			this.txtTaxValOutwardServicesIgstReg.Name = "txtTaxValOutwardServicesIgstReg";
			this.txtTaxValOutwardServicesIgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesIgstReg.Name = "txtOutwardServicesIgstReg";
			this.txtOutwardServicesIgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardServicesLocalReg.Name = "txtTaxValOutwardServicesLocalReg";
			this.txtTaxValOutwardServicesLocalReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesCgstReg.Name = "txtOutwardServicesCgstReg";
			this.txtOutwardServicesCgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesSgstReg.Name = "txtOutwardServicesSgstReg";
			this.txtOutwardServicesSgstReg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardServicesIgstConsumer.Name = "txtTaxValOutwardServicesIgstConsumer";
			this.txtTaxValOutwardServicesIgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesIgstConsumer.Name = "txtOutwardServicesIgstConsumer";
			this.txtOutwardServicesIgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValOutwardServicesLocalConsumer.Name = "txtTaxValOutwardServicesLocalConsumer";
			this.txtTaxValOutwardServicesLocalConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesCgstConsumer.Name = "txtOutwardServicesCgstConsumer";
			this.txtOutwardServicesCgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesSgstConsumer.Name = "txtOutwardServicesSgstConsumer";
			this.txtOutwardServicesSgstConsumer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValOutwardServices.Name = "txtTotalTaxValOutwardServices";
			this.txtTotalTaxValOutwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesTotalIgst.Name = "txtOutwardServicesTotalIgst";
			this.txtOutwardServicesTotalIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesTotalCgst.Name = "txtOutwardServicesTotalCgst";
			this.txtOutwardServicesTotalCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutwardServicesTotalSgst.Name = "txtOutwardServicesTotalSgst";
			this.txtOutwardServicesTotalSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblInwardSupplies);
			this.pnlShow.Controls.Add(this.tableInwardSupplies);
			// 
			// lblInwardSupplies
			// 
			this.lblInwardSupplies.Location = new System.Drawing.Point(8, 428);
			this.lblInwardSupplies.Name = "lblInwardSupplies";
			this.lblInwardSupplies.Size = new System.Drawing.Size(400, 20);
			this.lblInwardSupplies.Text = "Inward Supplies";
			// 
			// tableInwardSupplies
			// 
			this.tableInwardSupplies.ColumnCount = 5;
			this.tableInwardSupplies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableInwardSupplies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardSupplies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardSupplies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardSupplies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardSupplies.RowCount = 5;
			this.tableInwardSupplies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardSupplies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardSupplies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardSupplies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardSupplies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State", AutoSize = true }, 0, 1);
			this.tableInwardSupplies.Controls.Add(this.txtTaxValInwardSuppliesIgst, 1, 1);
			this.tableInwardSupplies.Controls.Add(this.txtInwardSuppliesIgst, 2, 1);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State", AutoSize = true }, 0, 2);
			this.tableInwardSupplies.Controls.Add(this.txtTaxValInwardSuppliesLocal, 1, 2);
			this.tableInwardSupplies.Controls.Add(this.txtInwardSuppliesCgst, 3, 2);
			this.tableInwardSupplies.Controls.Add(this.txtInwardSuppliesSgst, 4, 2);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 3);
			this.tableInwardSupplies.Controls.Add(this.txtTotalTaxValInwardSupplies, 1, 3);
			this.tableInwardSupplies.Controls.Add(this.txtTotalIgstInwardSupplies, 2, 3);
			this.tableInwardSupplies.Controls.Add(this.txtTotalCgstInwardSupplies, 3, 3);
			this.tableInwardSupplies.Controls.Add(this.txtTotalSgstInwardSupplies, 4, 3);
			this.tableInwardSupplies.Controls.Add(new System.Windows.Forms.Label() { Text = "Exempted Purchase", AutoSize = true }, 0, 4);
			this.tableInwardSupplies.Controls.Add(this.txtExmptedPurchase, 1, 4);
			this.tableInwardSupplies.Location = new System.Drawing.Point(8, 450);
			this.tableInwardSupplies.Name = "tableInwardSupplies";
			this.tableInwardSupplies.Size = new System.Drawing.Size(740, 140);
			this.tableInwardSupplies.TabIndex = 16;
			this.txtTaxValInwardSuppliesIgst.Name = "txtTaxValInwardSuppliesIgst";
			this.txtTaxValInwardSuppliesIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardSuppliesIgst.Name = "txtInwardSuppliesIgst";
			this.txtInwardSuppliesIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValInwardSuppliesLocal.Name = "txtTaxValInwardSuppliesLocal";
			this.txtTaxValInwardSuppliesLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardSuppliesCgst.Name = "txtInwardSuppliesCgst";
			this.txtInwardSuppliesCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardSuppliesSgst.Name = "txtInwardSuppliesSgst";
			this.txtInwardSuppliesSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValInwardSupplies.Name = "txtTotalTaxValInwardSupplies";
			this.txtTotalTaxValInwardSupplies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgstInwardSupplies.Name = "txtTotalIgstInwardSupplies";
			this.txtTotalIgstInwardSupplies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgstInwardSupplies.Name = "txtTotalCgstInwardSupplies";
			this.txtTotalCgstInwardSupplies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgstInwardSupplies.Name = "txtTotalSgstInwardSupplies";
			this.txtTotalSgstInwardSupplies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExmptedPurchase.Name = "txtExmptedPurchase";
			this.txtExmptedPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblInwardServices);
			this.pnlShow.Controls.Add(this.tableInwardServices);
			// 
			// lblInwardServices
			// 
			this.lblInwardServices.Location = new System.Drawing.Point(8, 598);
			this.lblInwardServices.Name = "lblInwardServices";
			this.lblInwardServices.Size = new System.Drawing.Size(400, 20);
			this.lblInwardServices.Text = "Inward Services";
			// 
			// tableInwardServices
			// 
			this.tableInwardServices.ColumnCount = 5;
			this.tableInwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableInwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableInwardServices.RowCount = 5;
			this.tableInwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State", AutoSize = true }, 0, 1);
			this.tableInwardServices.Controls.Add(this.txtTaxValInwardServicesIgst, 1, 1);
			this.tableInwardServices.Controls.Add(this.txtInwardServicesIgst, 2, 1);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State", AutoSize = true }, 0, 2);
			this.tableInwardServices.Controls.Add(this.txtTaxValInwardServicesLocal, 1, 2);
			this.tableInwardServices.Controls.Add(this.txtInwardServicesCgst, 3, 2);
			this.tableInwardServices.Controls.Add(this.txtInwardServicesSgst, 4, 2);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 3);
			this.tableInwardServices.Controls.Add(this.txtTotalTaxValInwardServices, 1, 3);
			this.tableInwardServices.Controls.Add(this.txtTotalIgstInwardServices, 2, 3);
			this.tableInwardServices.Controls.Add(this.txtTotalCgstInwardServices, 3, 3);
			this.tableInwardServices.Controls.Add(this.txtTotalSgstInwardServices, 4, 3);
			this.tableInwardServices.Controls.Add(new System.Windows.Forms.Label() { Text = "Exempted Inward Services", AutoSize = true }, 0, 4);
			this.tableInwardServices.Controls.Add(this.txtExmptedInwardServices, 1, 4);
			this.tableInwardServices.Location = new System.Drawing.Point(8, 620);
			this.tableInwardServices.Name = "tableInwardServices";
			this.tableInwardServices.Size = new System.Drawing.Size(740, 140);
			this.tableInwardServices.TabIndex = 17;
			this.txtTaxValInwardServicesIgst.Name = "txtTaxValInwardServicesIgst";
			this.txtTaxValInwardServicesIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardServicesIgst.Name = "txtInwardServicesIgst";
			this.txtInwardServicesIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValInwardServicesLocal.Name = "txtTaxValInwardServicesLocal";
			this.txtTaxValInwardServicesLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardServicesCgst.Name = "txtInwardServicesCgst";
			this.txtInwardServicesCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInwardServicesSgst.Name = "txtInwardServicesSgst";
			this.txtInwardServicesSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValInwardServices.Name = "txtTotalTaxValInwardServices";
			this.txtTotalTaxValInwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgstInwardServices.Name = "txtTotalIgstInwardServices";
			this.txtTotalIgstInwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgstInwardServices.Name = "txtTotalCgstInwardServices";
			this.txtTotalCgstInwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgstInwardServices.Name = "txtTotalSgstInwardServices";
			this.txtTotalSgstInwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExmptedInwardServices.Name = "txtExmptedInwardServices";
			this.txtExmptedInwardServices.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.nrrPurchaseReturn);
			this.pnlShow.Controls.Add(this.tablePurchaseReturn);
			// 
			// nrrPurchaseReturn
			// 
			this.nrrPurchaseReturn.Location = new System.Drawing.Point(8, 768);
			this.nrrPurchaseReturn.Name = "nrrPurchaseReturn";
			this.nrrPurchaseReturn.Size = new System.Drawing.Size(400, 20);
			this.nrrPurchaseReturn.Text = "Purchase Return";
			// 
			// tablePurchaseReturn
			// 
			this.tablePurchaseReturn.ColumnCount = 5;
			this.tablePurchaseReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tablePurchaseReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tablePurchaseReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tablePurchaseReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tablePurchaseReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tablePurchaseReturn.RowCount = 5;
			this.tablePurchaseReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tablePurchaseReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tablePurchaseReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tablePurchaseReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tablePurchaseReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State", AutoSize = true }, 0, 1);
			this.tablePurchaseReturn.Controls.Add(this.txtTaxValPurchaseReturnIgst, 1, 1);
			this.tablePurchaseReturn.Controls.Add(this.txtPurchaseReturnIgst, 2, 1);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State", AutoSize = true }, 0, 2);
			this.tablePurchaseReturn.Controls.Add(this.txtTaxValPurchaseReturnLocal, 1, 2);
			this.tablePurchaseReturn.Controls.Add(this.txtPurchaseReturnCgst, 3, 2);
			this.tablePurchaseReturn.Controls.Add(this.txtPurchaseReturnSgst, 4, 2);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 3);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalTaxValPurchaseReturn, 1, 3);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalIgstPurchaseReturn, 2, 3);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalCgstPurchaseReturn, 3, 3);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalSgstPurchaseReturn, 4, 3);
			this.tablePurchaseReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Inward Less Return", AutoSize = true }, 0, 4);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalTaxValLess, 1, 4);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalIgstLess, 2, 4);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalCgstLess, 3, 4);
			this.tablePurchaseReturn.Controls.Add(this.txtTotalSgstLess, 4, 4);
			this.tablePurchaseReturn.Location = new System.Drawing.Point(8, 790);
			this.tablePurchaseReturn.Name = "tablePurchaseReturn";
			this.tablePurchaseReturn.Size = new System.Drawing.Size(740, 140);
			this.tablePurchaseReturn.TabIndex = 18;
			this.txtTaxValPurchaseReturnIgst.Name = "txtTaxValPurchaseReturnIgst";
			this.txtTaxValPurchaseReturnIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPurchaseReturnIgst.Name = "txtPurchaseReturnIgst";
			this.txtPurchaseReturnIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValPurchaseReturnLocal.Name = "txtTaxValPurchaseReturnLocal";
			this.txtTaxValPurchaseReturnLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPurchaseReturnCgst.Name = "txtPurchaseReturnCgst";
			this.txtPurchaseReturnCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPurchaseReturnSgst.Name = "txtPurchaseReturnSgst";
			this.txtPurchaseReturnSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValPurchaseReturn.Name = "txtTotalTaxValPurchaseReturn";
			this.txtTotalTaxValPurchaseReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgstPurchaseReturn.Name = "txtTotalIgstPurchaseReturn";
			this.txtTotalIgstPurchaseReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgstPurchaseReturn.Name = "txtTotalCgstPurchaseReturn";
			this.txtTotalCgstPurchaseReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgstPurchaseReturn.Name = "txtTotalSgstPurchaseReturn";
			this.txtTotalSgstPurchaseReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValLess.Name = "txtTotalTaxValLess";
			this.txtTotalTaxValLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgstLess.Name = "txtTotalIgstLess";
			this.txtTotalIgstLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgstLess.Name = "txtTotalCgstLess";
			this.txtTotalCgstLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgstLess.Name = "txtTotalSgstLess";
			this.txtTotalSgstLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblSaleReturn);
			this.pnlShow.Controls.Add(this.tableSaleReturn);
			// 
			// lblSaleReturn
			// 
			this.lblSaleReturn.Location = new System.Drawing.Point(8, 938);
			this.lblSaleReturn.Name = "lblSaleReturn";
			this.lblSaleReturn.Size = new System.Drawing.Size(400, 20);
			this.lblSaleReturn.Text = "Sale Return";
			// 
			// tableSaleReturn
			// 
			this.tableSaleReturn.ColumnCount = 5;
			this.tableSaleReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableSaleReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableSaleReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableSaleReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableSaleReturn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableSaleReturn.RowCount = 4;
			this.tableSaleReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableSaleReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableSaleReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableSaleReturn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Taxable Value", AutoSize = true }, 1, 0);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 2, 0);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 3, 0);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 4, 0);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Inter-State", AutoSize = true }, 0, 1);
			this.tableSaleReturn.Controls.Add(this.txtTaxValSaleReturnIgst, 1, 1);
			this.tableSaleReturn.Controls.Add(this.txtSaleReturnIgst, 2, 1);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Intra-State", AutoSize = true }, 0, 2);
			this.tableSaleReturn.Controls.Add(this.txtTaxValSaleReturnLocal, 1, 2);
			this.tableSaleReturn.Controls.Add(this.txtSaleReturnCgst, 3, 2);
			this.tableSaleReturn.Controls.Add(this.txtSaleReturnSgst, 4, 2);
			this.tableSaleReturn.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 3);
			this.tableSaleReturn.Controls.Add(this.txtTotalTaxValSaleReturn, 1, 3);
			this.tableSaleReturn.Controls.Add(this.txtTotalIgstSaleReturn, 2, 3);
			this.tableSaleReturn.Controls.Add(this.txtTotalCgstSaleLess, 3, 3);
			this.tableSaleReturn.Controls.Add(this.txtTotalSgstSaleLess, 4, 3);
			this.tableSaleReturn.Location = new System.Drawing.Point(8, 960);
			this.tableSaleReturn.Name = "tableSaleReturn";
			this.tableSaleReturn.Size = new System.Drawing.Size(740, 112);
			this.tableSaleReturn.TabIndex = 19;
			this.txtTaxValSaleReturnIgst.Name = "txtTaxValSaleReturnIgst";
			this.txtTaxValSaleReturnIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSaleReturnIgst.Name = "txtSaleReturnIgst";
			this.txtSaleReturnIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxValSaleReturnLocal.Name = "txtTaxValSaleReturnLocal";
			this.txtTaxValSaleReturnLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSaleReturnCgst.Name = "txtSaleReturnCgst";
			this.txtSaleReturnCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSaleReturnSgst.Name = "txtSaleReturnSgst";
			this.txtSaleReturnSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTaxValSaleReturn.Name = "txtTotalTaxValSaleReturn";
			this.txtTotalTaxValSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgstSaleReturn.Name = "txtTotalIgstSaleReturn";
			this.txtTotalIgstSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgstSaleLess.Name = "txtTotalCgstSaleLess";
			this.txtTotalCgstSaleLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgstSaleLess.Name = "txtTotalSgstSaleLess";
			this.txtTotalSgstSaleLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblItc);
			this.pnlShow.Controls.Add(this.tableItc);
			// 
			// lblItc
			// 
			this.lblItc.Location = new System.Drawing.Point(8, 1080);
			this.lblItc.Name = "lblItc";
			this.lblItc.Size = new System.Drawing.Size(400, 20);
			this.lblItc.Text = "Input Tax Credit";
			// 
			// tableItc
			// 
			this.tableItc.ColumnCount = 5;
			this.tableItc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tableItc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableItc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableItc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableItc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableItc.RowCount = 7;
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "IGST", AutoSize = true }, 1, 0);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "CGST", AutoSize = true }, 2, 0);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "SGST", AutoSize = true }, 3, 0);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "CESS", AutoSize = true }, 4, 0);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Opening", AutoSize = true }, 0, 1);
			this.tableItc.Controls.Add(this.txtOpeingItcIgst, 1, 1);
			this.tableItc.Controls.Add(this.txtOpeingItcCgst, 2, 1);
			this.tableItc.Controls.Add(this.txtOpeingItcSgst, 3, 1);
			this.tableItc.Controls.Add(this.txtOpeingItcCess, 4, 1);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Tax Liability", AutoSize = true }, 0, 2);
			this.tableItc.Controls.Add(this.txtTaxLiabilityIgst, 1, 2);
			this.tableItc.Controls.Add(this.txtTaxLiabilityCgst, 2, 2);
			this.tableItc.Controls.Add(this.txtTaxLiabilitySgst, 3, 2);
			this.tableItc.Controls.Add(this.txtTaxLiabilityCess, 4, 2);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Input Tax Credit", AutoSize = true }, 0, 3);
			this.tableItc.Controls.Add(this.txtInputTaxCreditIgst, 1, 3);
			this.tableItc.Controls.Add(this.txtInputTaxCreditCgst, 2, 3);
			this.tableItc.Controls.Add(this.txtInputTaxCreditSgst, 3, 3);
			this.tableItc.Controls.Add(this.txtInputTaxCreditCess, 4, 3);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Input Tax Credit (Sale Return)", AutoSize = true }, 0, 4);
			this.tableItc.Controls.Add(this.txtInputTaxCreditIgstSaleReturn, 1, 4);
			this.tableItc.Controls.Add(this.txtInputTaxCreditCgstSaleReturn, 2, 4);
			this.tableItc.Controls.Add(this.txtInputTaxCreditSgstSaleReturn, 3, 4);
			this.tableItc.Controls.Add(this.txtInputTaxCreditCessSaleReturn, 4, 4);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Tax Other Than Inward/Outward *", AutoSize = true }, 0, 5);
			this.tableItc.Controls.Add(this.txtTaxIoIgst, 1, 5);
			this.tableItc.Controls.Add(this.txtTaxIoCgst, 2, 5);
			this.tableItc.Controls.Add(this.txtTaxIoSgst, 3, 5);
			this.tableItc.Controls.Add(this.txtTaxIoCess, 4, 5);
			this.tableItc.Controls.Add(new System.Windows.Forms.Label() { Text = "Total", AutoSize = true }, 0, 6);
			this.tableItc.Controls.Add(this.txtTotalIgst, 1, 6);
			this.tableItc.Controls.Add(this.txtTotalCgst, 2, 6);
			this.tableItc.Controls.Add(this.txtTotalSgst, 3, 6);
			this.tableItc.Controls.Add(this.txtTotalCess, 4, 6);
			this.tableItc.Location = new System.Drawing.Point(8, 1102);
			this.tableItc.Name = "tableItc";
			this.tableItc.Size = new System.Drawing.Size(740, 196);
			this.tableItc.TabIndex = 20;
			this.txtOpeingItcIgst.Name = "txtOpeingItcIgst";
			this.txtOpeingItcIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOpeingItcCgst.Name = "txtOpeingItcCgst";
			this.txtOpeingItcCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOpeingItcSgst.Name = "txtOpeingItcSgst";
			this.txtOpeingItcSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOpeingItcCess.Name = "txtOpeingItcCess";
			this.txtOpeingItcCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxLiabilityIgst.Name = "txtTaxLiabilityIgst";
			this.txtTaxLiabilityIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxLiabilityCgst.Name = "txtTaxLiabilityCgst";
			this.txtTaxLiabilityCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxLiabilitySgst.Name = "txtTaxLiabilitySgst";
			this.txtTaxLiabilitySgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxLiabilityCess.Name = "txtTaxLiabilityCess";
			this.txtTaxLiabilityCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditIgst.Name = "txtInputTaxCreditIgst";
			this.txtInputTaxCreditIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditCgst.Name = "txtInputTaxCreditCgst";
			this.txtInputTaxCreditCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditSgst.Name = "txtInputTaxCreditSgst";
			this.txtInputTaxCreditSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditCess.Name = "txtInputTaxCreditCess";
			this.txtInputTaxCreditCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditIgstSaleReturn.Name = "txtInputTaxCreditIgstSaleReturn";
			this.txtInputTaxCreditIgstSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditCgstSaleReturn.Name = "txtInputTaxCreditCgstSaleReturn";
			this.txtInputTaxCreditCgstSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditSgstSaleReturn.Name = "txtInputTaxCreditSgstSaleReturn";
			this.txtInputTaxCreditSgstSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputTaxCreditCessSaleReturn.Name = "txtInputTaxCreditCessSaleReturn";
			this.txtInputTaxCreditCessSaleReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxIoIgst.Name = "txtTaxIoIgst";
			this.txtTaxIoIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxIoCgst.Name = "txtTaxIoCgst";
			this.txtTaxIoCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxIoSgst.Name = "txtTaxIoSgst";
			this.txtTaxIoSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxIoCess.Name = "txtTaxIoCess";
			this.txtTaxIoCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIgst.Name = "txtTotalIgst";
			this.txtTotalIgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCgst.Name = "txtTotalCgst";
			this.txtTotalCgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSgst.Name = "txtTotalSgst";
			this.txtTotalSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalCess.Name = "txtTotalCess";
			this.txtTotalCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pnlShow.Controls.Add(this.lblFinalAmt);
			// 
			// lblFinalAmt
			// 
			this.lblFinalAmt.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
			this.lblFinalAmt.Location = new System.Drawing.Point(520, 1306);
			this.lblFinalAmt.Name = "lblFinalAmt";
			this.lblFinalAmt.Size = new System.Drawing.Size(228, 26);
			this.lblFinalAmt.Text = "0.00";
			this.lblFinalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fmInputRegister
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 640);
			this.Controls.Add(this.pnlOpeing);
			this.Controls.Add(this.pnlShow);
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.dtStdate);
			this.Controls.Add(this.dtEndDate);
			this.Controls.Add(this.chkCN);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnClose);
			this.KeyPreview = true;
			this.Name = "fmInputRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Input Register";
			this.Load += new System.EventHandler(this.fmInputRegister_Load);
			this.Shown += new System.EventHandler(this.fmInputRegister_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmInputRegister_KeyDown);
			this.pnlOpeing.ResumeLayout(false);
			this.pnlOpeing.PerformLayout();
			this.pnlShow.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblPeriod;
		private System.Windows.Forms.DateTimePicker dtStdate;
		private System.Windows.Forms.DateTimePicker dtEndDate;
		private System.Windows.Forms.CheckBox chkCN;
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlOpeing;
		private System.Windows.Forms.Label lblOpeing;
		private System.Windows.Forms.TextBox txtCgstOpeing;
		private System.Windows.Forms.TextBox txtSgstOpeing;
		private System.Windows.Forms.TextBox txtIgstOpeing;
		private System.Windows.Forms.TextBox txtCessOpeing;
		private System.Windows.Forms.Panel pnlShow;
		private System.Windows.Forms.Label lblFinalAmt;
		private System.Windows.Forms.TableLayoutPanel tableOutward;
		private System.Windows.Forms.Label lblOutward;
		private System.Windows.Forms.TextBox txtTaxValOutwardIgstReg;
		private System.Windows.Forms.TextBox txtOutwardIgstReg;
		private System.Windows.Forms.TextBox txtTaxValOutwardLocalReg;
		private System.Windows.Forms.TextBox txtOutwardCgstReg;
		private System.Windows.Forms.TextBox txtOutwardSgstReg;
		private System.Windows.Forms.TextBox txtTaxValOutwardIgstConsumer;
		private System.Windows.Forms.TextBox txtOutwardIgstConsumer;
		private System.Windows.Forms.TextBox txtTaxValOutwardLocalConsumer;
		private System.Windows.Forms.TextBox txtOutwardCgstConsumer;
		private System.Windows.Forms.TextBox txtOutwardSgstConsumer;
		private System.Windows.Forms.TextBox txtTotalTaxValOutward;
		private System.Windows.Forms.TextBox txtOutwardTotalIgst;
		private System.Windows.Forms.TextBox txtOutwardTotalCgst;
		private System.Windows.Forms.TextBox txtOutwardTotalSgst;
		private System.Windows.Forms.TextBox txtExemptedSale;
		private System.Windows.Forms.TableLayoutPanel tableOutwardServices;
		private System.Windows.Forms.Label lblOutwardServices;
		private System.Windows.Forms.TextBox txtTaxValOutwardServicesIgstReg;
		private System.Windows.Forms.TextBox txtOutwardServicesIgstReg;
		private System.Windows.Forms.TextBox txtTaxValOutwardServicesLocalReg;
		private System.Windows.Forms.TextBox txtOutwardServicesCgstReg;
		private System.Windows.Forms.TextBox txtOutwardServicesSgstReg;
		private System.Windows.Forms.TextBox txtTaxValOutwardServicesIgstConsumer;
		private System.Windows.Forms.TextBox txtOutwardServicesIgstConsumer;
		private System.Windows.Forms.TextBox txtTaxValOutwardServicesLocalConsumer;
		private System.Windows.Forms.TextBox txtOutwardServicesCgstConsumer;
		private System.Windows.Forms.TextBox txtOutwardServicesSgstConsumer;
		private System.Windows.Forms.TextBox txtTotalTaxValOutwardServices;
		private System.Windows.Forms.TextBox txtOutwardServicesTotalIgst;
		private System.Windows.Forms.TextBox txtOutwardServicesTotalCgst;
		private System.Windows.Forms.TextBox txtOutwardServicesTotalSgst;
		private System.Windows.Forms.TableLayoutPanel tableInwardSupplies;
		private System.Windows.Forms.Label lblInwardSupplies;
		private System.Windows.Forms.TextBox txtTaxValInwardSuppliesIgst;
		private System.Windows.Forms.TextBox txtInwardSuppliesIgst;
		private System.Windows.Forms.TextBox txtTaxValInwardSuppliesLocal;
		private System.Windows.Forms.TextBox txtInwardSuppliesCgst;
		private System.Windows.Forms.TextBox txtInwardSuppliesSgst;
		private System.Windows.Forms.TextBox txtTotalTaxValInwardSupplies;
		private System.Windows.Forms.TextBox txtTotalIgstInwardSupplies;
		private System.Windows.Forms.TextBox txtTotalCgstInwardSupplies;
		private System.Windows.Forms.TextBox txtTotalSgstInwardSupplies;
		private System.Windows.Forms.TextBox txtExmptedPurchase;
		private System.Windows.Forms.TableLayoutPanel tableInwardServices;
		private System.Windows.Forms.Label lblInwardServices;
		private System.Windows.Forms.TextBox txtTaxValInwardServicesIgst;
		private System.Windows.Forms.TextBox txtInwardServicesIgst;
		private System.Windows.Forms.TextBox txtTaxValInwardServicesLocal;
		private System.Windows.Forms.TextBox txtInwardServicesCgst;
		private System.Windows.Forms.TextBox txtInwardServicesSgst;
		private System.Windows.Forms.TextBox txtTotalTaxValInwardServices;
		private System.Windows.Forms.TextBox txtTotalIgstInwardServices;
		private System.Windows.Forms.TextBox txtTotalCgstInwardServices;
		private System.Windows.Forms.TextBox txtTotalSgstInwardServices;
		private System.Windows.Forms.TextBox txtExmptedInwardServices;
		private System.Windows.Forms.TableLayoutPanel tablePurchaseReturn;
		private System.Windows.Forms.Label nrrPurchaseReturn;
		private System.Windows.Forms.TextBox txtTaxValPurchaseReturnIgst;
		private System.Windows.Forms.TextBox txtPurchaseReturnIgst;
		private System.Windows.Forms.TextBox txtTaxValPurchaseReturnLocal;
		private System.Windows.Forms.TextBox txtPurchaseReturnCgst;
		private System.Windows.Forms.TextBox txtPurchaseReturnSgst;
		private System.Windows.Forms.TextBox txtTotalTaxValPurchaseReturn;
		private System.Windows.Forms.TextBox txtTotalIgstPurchaseReturn;
		private System.Windows.Forms.TextBox txtTotalCgstPurchaseReturn;
		private System.Windows.Forms.TextBox txtTotalSgstPurchaseReturn;
		private System.Windows.Forms.TextBox txtTotalTaxValLess;
		private System.Windows.Forms.TextBox txtTotalIgstLess;
		private System.Windows.Forms.TextBox txtTotalCgstLess;
		private System.Windows.Forms.TextBox txtTotalSgstLess;
		private System.Windows.Forms.TableLayoutPanel tableSaleReturn;
		private System.Windows.Forms.Label lblSaleReturn;
		private System.Windows.Forms.TextBox txtTaxValSaleReturnIgst;
		private System.Windows.Forms.TextBox txtSaleReturnIgst;
		private System.Windows.Forms.TextBox txtTaxValSaleReturnLocal;
		private System.Windows.Forms.TextBox txtSaleReturnCgst;
		private System.Windows.Forms.TextBox txtSaleReturnSgst;
		private System.Windows.Forms.TextBox txtTotalTaxValSaleReturn;
		private System.Windows.Forms.TextBox txtTotalIgstSaleReturn;
		private System.Windows.Forms.TextBox txtTotalCgstSaleLess;
		private System.Windows.Forms.TextBox txtTotalSgstSaleLess;
		private System.Windows.Forms.TableLayoutPanel tableItc;
		private System.Windows.Forms.Label lblItc;
		private System.Windows.Forms.TextBox txtOpeingItcIgst;
		private System.Windows.Forms.TextBox txtOpeingItcCgst;
		private System.Windows.Forms.TextBox txtOpeingItcSgst;
		private System.Windows.Forms.TextBox txtOpeingItcCess;
		private System.Windows.Forms.TextBox txtTaxLiabilityIgst;
		private System.Windows.Forms.TextBox txtTaxLiabilityCgst;
		private System.Windows.Forms.TextBox txtTaxLiabilitySgst;
		private System.Windows.Forms.TextBox txtTaxLiabilityCess;
		private System.Windows.Forms.TextBox txtInputTaxCreditIgst;
		private System.Windows.Forms.TextBox txtInputTaxCreditCgst;
		private System.Windows.Forms.TextBox txtInputTaxCreditSgst;
		private System.Windows.Forms.TextBox txtInputTaxCreditCess;
		private System.Windows.Forms.TextBox txtInputTaxCreditIgstSaleReturn;
		private System.Windows.Forms.TextBox txtInputTaxCreditCgstSaleReturn;
		private System.Windows.Forms.TextBox txtInputTaxCreditSgstSaleReturn;
		private System.Windows.Forms.TextBox txtInputTaxCreditCessSaleReturn;
		private System.Windows.Forms.TextBox txtTaxIoIgst;
		private System.Windows.Forms.TextBox txtTaxIoCgst;
		private System.Windows.Forms.TextBox txtTaxIoSgst;
		private System.Windows.Forms.TextBox txtTaxIoCess;
		private System.Windows.Forms.TextBox txtTotalIgst;
		private System.Windows.Forms.TextBox txtTotalCgst;
		private System.Windows.Forms.TextBox txtTotalSgst;
		private System.Windows.Forms.TextBox txtTotalCess;
	}
}
