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
	}
}
