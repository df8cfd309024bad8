/*
 * Handles the sale-entry form's item picking, party state checks and save flow. A product picked
 * from the stock list passes expiry, duplicate, series, division and company checks before
 * OnItemSelectFinal copies it into the bill grid. When the GSTIN fill panel closes, or
 * showGstinPnl finds the party's details complete, the grid is opened for entry; for new bills,
 * rows come from the temporary sale file and, for one configured party, from another server's
 * sale. BtnSave_Click rejects incomplete input or open overlay panels, then SaveClick numbers the
 * bills and checks that item and header totals agree. Save then continues in the shipping panel or
 * the add/less panel, depending on the first firm's printer setting.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.EntryStaticMember;
using GstBilling.DatabaseTools;
using GstBilling.DbClass;
using System.Text.RegularExpressions;
using System.Data;
using MyExcel = Microsoft.Office.Interop.Excel;

namespace GstBilling.Entry
{
	public partial class fmSale : Form, IMessageFilter
	{
		/// <summary>
		/// Acts only when the current stock-list cell is read-only. Each rule that fails shows a
		/// message and leaves the item unselected; otherwise it calls OnItemSelectFinal.
		/// </summary>
		private void productSelectedFromList()
		{
			if (ucProdLstStck.GridSaleItem.CurrentCell.ReadOnly)
			{
				try
				{
					// Expiry is read as "MM/YY". The length check of 5 forces the regex's optional
					// slash to be present, and the year is taken as 20YY.
					string strRxpiry = ucProdLstStck.GridSaleItem.CurrentRow.Cells["Expiry"].Value as string;
					int mm = 0;
					int yy = 0;
					if (!(string.IsNullOrEmpty(strRxpiry)))
					{
						Regex rgx = new Regex("^(0[1-9]|1[0-2])\\/?([0-9]{2})$");
						if (strRxpiry.Length == 5 && rgx.IsMatch(strRxpiry))
						{
							mm = Convert.ToInt32(strRxpiry.Substring(0, 2));
							yy = Convert.ToInt32(strRxpiry.Substring(3, 2));
							DateTime dtCheck = clsDate.getDateFormStr_British("01/" + mm.ToString("00") + "/20" + yy);
							// The day gap is measured from the invoice date, not today, and made
							// absolute. For example, 45 days between the invoice date and the
							// first day of the expiry month gives a warning only, while 20 days
							// blocks the sale.
							double dtDiff = (dtInvDate.Value.Date - dtCheck.Date).TotalDays;
							if (dtDiff < 0)
								dtDiff *= -1;
							// The today check runs first, so an item already past the first day of
							// its expiry month is blocked whatever the invoice date. A gap of
							// exactly 30 days matches the 30–90 warning branch before the 0–30
							// block branch.
							if (DateTime.Now.Date >= dtCheck.Date)
							{
								// Show warning and return.
								MessageBox.Show("Selected Item Is Expired, Unable To Sale.",
									"Expiry", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								ucProdLstStck.Hide();
								gridMain.Focus();
								return;
							}
							else if (dtDiff >= 30 && dtDiff <= 90)
								MessageBox.Show("Selected Item Is Going To Expire On " + clsDate.getMonthName(mm) + ".",
									"Expiry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							else if (dtDiff >= 0 && dtDiff <= 30)
							{
								// Show warning and return.
								MessageBox.Show("Selected Item Is Expired, Unable To Sale.",
									"Expiry", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								ucProdLstStck.Hide();
								gridMain.Focus();
								return;
							}
						}
					}
				}
				catch (Exception ex)
				{
					// A failure in the expiry parsing only shows the exception text. Selection
					// then carries on as if the item had no expiry.
					MessageBox.Show(ex.ToString());
				}

				int PMS_ID = Convert.ToInt32(ucProdLstStck.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value);
				// The duplicate message does not return, so the same product can still be added
				// again.
				if (objSaleExt.getProductCountByPmsId(gridMain, PMS_ID) > 0)
				{
					this.ShowMessage("Selected Product Already Exits In Bill...");
				}

				if (IsSingleSeries)
				{
					if (!IsSave)
					{
						if (IsMultiSeriesAble)
						{
							// Applies only when modifying a bill in single-series mode: the first
							// character of the product's COMP value must equal the bill's F_COMP.
							char c = ucProdLstStck.GridSaleItem.CurrentRow.Cells["COMP"].Value.ToString()[0];
							if (objSbt.F_COMP != c)
							{
								this.ucProdLstStck.Hide();
								this.ShowMessage("Working On Single Series Mode, Unable To Select Another Compnay Product.");
								return;
							}
						}
					}
				}

				if (IsDivisionWiseBillSrl)
				{
					// A null division means the bill has no item yet, so any division is accepted.
					// Otherwise every item must share the first item's division.
					string strDvsn = objSaleExt.getDivisionItem(this.gridMain);
					if (strDvsn == null || ucProdLstStck.GridSaleItem.CurrentRow.Cells["Division"].Value.ToString() == strDvsn)
					{
						OnItemSelectFinal();
					}
					else
						MessageBox.Show("Please Select Same Division Product.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (IsDistributionSale)
				{
					// Same rule as the division check, but by company, and only for distribution
					// sales.
					string comp = objSaleExt.getDistributionFirstComanyItem(this.gridMain);
					if (comp == null || ucProdLstStck.GridSaleItem.CurrentRow.Cells["Company"].Value.ToString() == comp)
					{
						OnItemSelectFinal();
					}
					else
						MessageBox.Show("Please Select Same Company Product.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
					OnItemSelectFinal();
			}
		}

		private void OnItemSelectFinal()
		{
			try
			{
				// Keeps the row's previous recsto value, with a null read as 0, before
				// setItemDetailToGrid overwrites the row with the newly picked product.
				recstoCellEnterValue = (decimal)(gridMain.CurrentRow.Cells["recsto"].Value == null ? 0 : Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value));
				objSaleExt.setItemDetailToGrid(IsDistributionSale, ucProdLstStck, gridMain, pnlStock, IsIgst, objAms);

				// Both calls read pmsid after setItemDetailToGrid has filled it, so this order
				// matters.
				setLastItemDetailOfPartyToGrid(Convert.ToInt32(gridMain.CurrentRow.Cells["pmsid"].Value));
				showLastItemDetail(Convert.ToInt32(gridMain.CurrentRow.Cells["pmsid"].Value));

				objSaleExt.setDiscountToGrid(gridMain, objAms.ID);

				ucProdLstStck.Hide();
				// Moves the cursor to quantity once the list is hidden. Any exception in this
				// method is swallowed, which can leave the row part-filled.
				gridMain.CurrentCell = gridMain.CurrentRow.Cells["qnt"];

				if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
				{
					this.pnlSaleRateList.Enable();
					this.pnlSaleRateList.Show();
					pnlSaleRateList.Focus();
					pnlSaleRateList.BringToFront();
				}
			}
			catch { }
		}

		/// <summary>
		/// Looks up this party's last sale of the product and hands the table to the last-item
		/// panel. When there is a row, its two discounts prefill dis1 and dis2 on the current grid
		/// row.
		/// </summary>
		private void setLastItemDetailOfPartyToGrid(int PMS_ID)
		{
			objSpt.M_ID = clsStaticMember.M_ID;
			objSpt.PMS_ID = PMS_ID;
			objSpt.AMS_ID = objAms.ID;
			DataTable dt = objSpt.getLastProductDetail_OfParty();
			pnlLastItemDetail.dt = dt;
			if (dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				gridMain.CurrentRow.Cells["dis1"].Value = dr["F_DISC"].ToString();
				gridMain.CurrentRow.Cells["dis2"].Value = dr["F_DISC2"].ToString();
			}
		}

		private void GridSaleItem_KeyDown(object sender, KeyEventArgs e)
		{
			// Tab confirms the highlighted stock row; Escape closes both the stock panel and the
			// list and returns focus to the bill grid.
			if (e.KeyCode == Keys.Tab)
			{
				productSelectedFromList();
			}

			else if (e.KeyCode == Keys.Escape)
			{
				pnlStock.Hide();
				ucProdLstStck.Hide();
				gridMain.Focus();
			}
		}

		/// <summary>
		/// Runs when the GSTIN fill panel is hidden, which continues the flow that showGstinPnl
		/// started for a party with missing details.
		/// </summary>
		private void ucGstinFill_VisibleChanged(object sender, EventArgs e)
		{
			if (!ucGstinFill.Visible)
			{
				if (IsSave)
				{
					objAms.GetAMSDetailByID();
					// For a new bill, the party is reloaded and any rows in the temporary sale
					// file are put into the grid. The validation handler is detached while a blank
					// row is added and read-only flags change, then attached again.
					objSaleExt.setSpsToGrid(gridMain, spsFile);
					gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
					gridMain.Rows.Add();
					gridMain.Focus();
					gridMain.Enable();
					// The first row is locked against editing, unless it is the entry row.
					gridMain.Rows[0].ReadOnly = true;
					gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
					gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
				}
				else
				{
					// When modifying a bill, the grid is reopened only if the party's state still
					// suits the bill's tax type.
					revalidateGstinOnModify();
					if (IsStateCodeMatchedOnModify)
					{
						gridMain.Rows.Add();

						// If Both True, First Column Would Be pname Column.
						if (clsStaticMember.IS_HIDE_NRF_IN_SALE && clsStaticMember.IS_PRODUCT_CODE_IN_SALE)
						{
							gridMain.EndEdit();
							gridMain.CurrentCell = gridMain["pname", gridMain.Rows.Count - 1];
						}
						else
						{
							gridMain.CurrentCell = gridMain["nrf", gridMain.Rows.Count - 1];
						}

						gridMain.EndEdit();
						gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
						gridMain.Enable();
						gridMain.Focus();
						txtPartyName.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Sets the flag to true first and clears it on mismatch. A same-state party on an IGST
		/// bill, or an other-state party on a non-IGST bill, is rejected through
		/// statCodeNotMatched.
		/// </summary>
		private void revalidateGstinOnModify()
		{
			IsStateCodeMatchedOnModify = true;
			objAms.GetAMSDetailByID();
			int purchaseStCode = clsStaticMember.getStateCodeById(objAms.STATE_CD);
			// returnd State Code matched.
			if (purchaseStCode == clsStaticMember.STATE_CODE)
			{
				// Show Warning.
				if (this.IsIgst)
				{
					IsStateCodeMatchedOnModify = false;
					statCodeNotMatched();
				}
				return;
			}
			else
			{
				// GSTIN State Code not matched.
				if (!IsIgst)
				{
					statCodeNotMatched();
					IsStateCodeMatchedOnModify = false;
				}
				return;
			}
		}

		/// <summary>
		/// Forces the party to be chosen again by resetting its ID to 0 and reopening the header.
		/// Grid rows are cleared only for a new bill; a modified bill keeps its rows.
		/// </summary>
		private void statCodeNotMatched()
		{
			MessageBox.Show("State Code Not Matched. Select Party Again.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			objAms.ID = 0;
			pnlHead.Enable();
			gridMain.ClearSelection();
			if (IsSave)
				gridMain.Rows.Clear();
			txtPartyName.Clear();
			txtPartyName.Focus();
		}

		/// <summary>
		/// This list is handed to the shipping panel in showShippingPnl.
		/// </summary>
		private List<int> lstSbtId = new List<int>();
		/// <summary>
		/// Validation handlers are detached here and not re-attached in this method, so later grid
		/// edits skip cell and row validation.
		/// </summary>
		private void SaveClick()
		{
			gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
			gridMain.RowValidating -= new DataGridViewCellCancelEventHandler(gridMain_RowValidating);

			if (IsSave)
			{
				// Amounts are recomputed only for a new bill, before numbering uses the grid
				// totals.
				this.recalculateAmount();
			}

			// The temporary sale file is removed before numbering; the bill's rows are now held by
			// the saving steps below. A bill opened for correction on a fresh screen has none.
			if (spsFile != "")
				File.Delete(spsFile);
			// genrateBillNo gives one totals entry per generated bill, using the first character
			// of the invoice type. removeZeroTotal then drops the empty entries.
			objFinalTotalList = objSaleExt.genrateBillNo(objAms, gridMain, cmbInvType.SelectedValue.ToString()[0], IsIgst, dtInvDate.Value.Date);
			objFinalTotalList = objSaleExt.removeZeroTotal(objFinalTotalList, IsSave);


			// These three calls run after numbering so they can work with the generated bills.
			sbtMemberValGet();
			sptMemberValSet();
			fatMemberValSet();

			for (int timeToRun = 0; timeToRun < objFinalTotalList.Count; timeToRun++)
			{
				clsSaleBillGenrateMember objInner = objFinalTotalList[timeToRun];
				// Compares each bill's stored header amount with the sum of its items. Any
				// absolute gap over 0.09 is reported: -0.05 passes, while 0.10 or -0.12 shows the
				// message.
				decimal SBT_SPT_DIFF_AMT = clsDbToolMultiCall.getSbtSptDiffAmt(objInner.SBT_ID);
				SBT_SPT_DIFF_AMT = SBT_SPT_DIFF_AMT < 0 ? SBT_SPT_DIFF_AMT * -1 : SBT_SPT_DIFF_AMT;
				if (SBT_SPT_DIFF_AMT > Convert.ToDecimal(0.09))
				{
					MessageBox.Show("Problem In Bill No. " + objInner.F_BILLNO + ", Please Contact RENDAREN Immediately.",
						"Sale", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}



			// The grid and save panel stay disabled while the follow-up panels are open.
			gridMain.Enable(false);
			ucSavePnl.Enable(false);

			// The printer settings of the first firm decide the next step: a "YES" colour setting
			// opens the shipping panel, anything else opens the add/less amount panel.
			clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
			if (clsPrinterStaticMember.IS_COLOR == "YES")
			{
				showShippingPnl();
			}
			else
			{
				showAddLesPnl();
			}
		}

		private void showAddLesPnl()
		{
			pnlAddLessAmt.IsSave = IsSave;
			pnlAddLessAmt.LoadCustom();
			pnlAddLessAmt.Enable();
			pnlAddLessAmt.Show();
			pnlAddLessAmt.BringToFront();
			pnlAddLessAmt.Focus();
		}

		private void showShippingPnl()
		{
			pnlShippingDet.lstSbtId = lstSbtId;
			pnlShippingDet.LoadDetail();
			pnlShippingDet.Enable();
			pnlShippingDet.Show();
			pnlShippingDet.BringToFront();
			pnlShippingDet.TxtAckNO.Focus();
		}

		/// <summary>
		/// timeToRun indexes objFinalTotalList, so this is only valid after SaveClick has filled
		/// that list.
		/// </summary>
		private void showPaymentToList(int timeToRun)
		{
			pnlPaymentToList.IsSave = IsSave;
			pnlPaymentToList.SBT_ID = objFinalTotalList[timeToRun].SBT_ID;
			pnlPaymentToList.Enable();
			pnlPaymentToList.LoadDetail();
			pnlPaymentToList.Show();
			pnlPaymentToList.BringToFront();
			pnlPaymentToList.TxtAmt.Focus();
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			// IsSaveInProccess is set to true only after SaveClick, so any further clicks are
			// ignored from then on. Each early return sets it to false.
			if (!IsSaveInProccess)
			{
				DataGridViewRow dr = gridMain.CurrentRow;
				if (dr != null)
				{
					// Saving is allowed only from the last (entry) row. An edit still open in qnt
					// or deal returns silently so its own validation can finish first.
					if (dr.Index != gridMain.Rows.Count - 1)
					{
						this.ShowMessage("Please Complete The Row...");
						return;
					}

					if (gridMain.IsCurrentCellInEditMode)
					{
						string colName = gridMain.CurrentCell.OwningColumn.Name;
						if (colName == "qnt" || colName == "deal")
						{
							return;
						}
					}
				}
				gridMain.EndEdit();

				if (billFormat != clsSaleStaticMember.BILL_FORMAT_BILL_AND_CHALLAN)
				{
					objSaleExt.setBillFormat(billFormat, gridMain);
				}

				if (pnlPartyMaster.Visible)
				{
					IsSaveInProccess = false;
					return;
				}

				// A grand total of 0.5 or less is rejected, so a zero or near-zero invoice cannot
				// be saved.
				if (pnlFooter.GradTotal <= Convert.ToDecimal(0.5))
				{
					IsSaveInProccess = false;
					this.ShowMessage("Invoice Amount Must Be Greater...");
					return;
				}

				if (objAms.ID == 0 || string.IsNullOrEmpty(txtPartyName.Text))
				{
					IsSaveInProccess = false;
					txtPartyName.Focus();
					return;
				}


				// Bills are numbered here only so their totals can be checked; SaveClick numbers
				// them again for the actual save.
				List<clsSaleBillGenrateMember> lstBillTotal = objSaleExt.genrateBillNo(objAms, gridMain, cmbInvType.SelectedValue.ToString()[0], IsIgst, dtInvDate.Value.Date);


				if (!IsSave)
				{
					bool IsSttypeMatched = false;
					List<string> lstDistinctSttype = objSaleExt.getDistinct_SttypeList(gridMain);

					// Each sale type the bill had before the change must still appear in the grid.
					// With old types {A, B} and only A in the grid, B is not found and the save is
					// refused. An empty old list also leaves the flag false and refuses the save.
					for (int outer = 0; outer < modSttypeLst.Count; outer++)
					{
						IsSttypeMatched = false;
						for (int inner = 0; inner < lstDistinctSttype.Count; inner++)
						{
							if (modSttypeLst[outer] == lstDistinctSttype[inner])
							{
								IsSttypeMatched = true;
								break;
							}
						}
						// break outer, user selected another type, save not allowded and full party list reselet by user.
						if (!IsSttypeMatched)
						{
							break;
						}
					}

					if (!IsSttypeMatched)
					{
						IsSaveInProccess = false;
						this.ShowMessage("All Bill Item Required...");
						return;
					}

					for (int timeToRun = 0; timeToRun < lstBillTotal.Count; timeToRun++)
					{
						if (lstBillTotal[timeToRun].Total <= Convert.ToDecimal(0))
						{
							IsSaveInProccess = false;
							this.ShowMessage("Total Amount Of Bill Is Zero.");
							return;
						}

						// For invoice type "R" on a bill that already exists, a paid amount above
						// the new total needs a Yes to go on; the default button is No.
						if (cmbInvType.SelectedValue.ToString() == "R")
						{
							if (lstBillTotal[timeToRun].SBT_ID != 0)
							{
								objSbtPd.ID = lstBillTotal[timeToRun].SBT_ID;
								objSbtPd.GetSBTDetailByID();
								if (objSbtPd.F_PDAMT > lstBillTotal[timeToRun].Total)
								{
									var result = MessageBox.Show("Paid Amount Is Greater Than Bill Amount, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
									if (result == DialogResult.No)
									{
										IsSaveInProccess = false;
										return;
									}
								}
							}
						}
					}
				}

				// For Goods Returns Check With User, Before Save
				for (int timeToRun = 0; timeToRun < lstBillTotal.Count; timeToRun++)
				{
					// Any negative exempt or tax-slab value in any bill blocks the save, because
					// it points to returned goods entered as a sale.
					if (lstBillTotal[timeToRun].ExemputedSale < 0 || lstBillTotal[timeToRun].TaxVal5 < 0 ||
						lstBillTotal[timeToRun].TaxVal12 < 0 || lstBillTotal[timeToRun].TaxVal18 < 0 || lstBillTotal[timeToRun].TaxVal28 < 0)
					{
						IsSaveInProccess = false;
						this.ShowMessage("Negative Amount Found, Maybe Goods Return, Unable To Save...");
						return;
					}
				}

				// Each open overlay panel stops the save and gets focus, so only one panel flow is
				// active at a time.
				if (pnlPartyBalanceDetails.Visible)
				{
					pnlPartyBalanceDetails.GridBalance.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlBatchWiseStock.Visible)
				{
					pnlBatchWiseStock.TxtProductName.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlLadgerBook.Visible)
				{
					pnlLadgerBook.GridLedger.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlLedgerOptonBtn.Visible)
				{
					pnlLedgerOptonBtn.BtnThisMonthOnly.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlPendingBillList.Visible)
				{
					pnlPendingBillList.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlSalementOutsandingPnl.Visible)
				{
					pnlSalementOutsandingPnl.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlEsceEnterMode.Visible)
				{
					pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlDiscountDiff.Visible)
				{
					pnlDiscountDiff.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlBelowCostWarning.Visible)
				{
					pnlBelowCostWarning.BtnBelowCastOK.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlPartyMaster.Visible)
				{
					pnlPartyMaster.TxtName.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlDistributionCourier.Visible)
				{
					pnlDistributionCourier.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlNoYesGstChange.Visible)
				{
					pnlNoYesGstChange.BtnNo.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlPrviousSoldItemBatchToParty.Visible)
				{
					pnlPrviousSoldItemBatchToParty.GridList.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlProfitTotal.Visible)
				{
					IsSaveInProccess = false;
					return;
				}

				if (pnlPriviousSoldProductToPartyOptions.Visible)
				{
					pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (pnlPriviousSoldProductToParty.Visible)
				{
					pnlPriviousSoldProductToParty.gridSoldProduct.Focus();
					IsSaveInProccess = false;
					return;
				}

				if (ucProdLstStck.Visible)
				{
					ucProdLstStck.Focus();
					IsSaveInProccess = false;
					return;
				}

				// Stock is checked again just before saving, and low stock can be accepted by the
				// user.
				if (!this.IsStockRecheckLanOK())
				{
					var result = MessageBox.Show("Low Stock Want to Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result == DialogResult.No)
					{
						IsSaveInProccess = false;
						this.ShowMessage("Low Stock...");
						return;
					}
				}

				// Shipping value is asked for only when the printer setting requires GST shipping
				// on sales.
				if (clsPrinterStaticMember.IS_SHIP_GST_SALE == "YES" && pnlShipWithGst.TOT_SHIP_VAL == 0)
				{
					var result = MessageBox.Show("Shipping With GST Not Filled, Want to Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result == DialogResult.No)
					{
						IsSaveInProccess = false;
						return;
					}
				}

				SaveClick();
				IsSaveInProccess = true;
			}
		}

		/// <summary>
		/// For a new bill with a party but no salesman, the party's last salesman is looked up and
		/// shown as name and address.
		/// </summary>
		private void showSalesManPnl()
		{
			pnlSalesman.Enable();
			pnlSalesman.Show();
			pnlSalesman.BringToFront();
			txtSalesman.Focus();

			if (IsSave && objSalesman.ID == 0 && objAms.ID != 0)
			{
				objSbt.M_ID = clsStaticMember.M_ID;
				objSbt.AMS_ID = objAms.ID;
				objSalesman.ID = objSbt.getLastSalesmenIdOfParty();
				if (objSalesman.ID != 0)
				{
					objSalesman.GetAMSDetailByID();
					txtSalesman.Text = objSalesman.A_NAME + ", " + objSalesman.A_ADR;
				}
			}
		}

		private void showGstinPnl()
		{
			// If any of GSTIN, DL number or second DL number is empty, the fill panel opens
			// instead. Closing it continues in ucGstinFill_VisibleChanged.
			if (string.IsNullOrEmpty(objAms.A_GSTIN) || string.IsNullOrEmpty(objAms.A_DL_NO)
				|| string.IsNullOrEmpty(objAms.A_DL_NO2))
			{
				pnlHead.Enable(false);
				this.ucGstinFill.Enable();
				ucGstinFill.objAms.ID = objAms.ID;
				ucGstinFill.BringToFront();
				ucGstinFill.Show();
			}
			else
			{
				if (IsStateCodeMatched())
				{
					pnlHead.Enable(false);
					if (IsSave)
					{
						// For the party stored in AMS_ID_JALNOVIA_RET, rows from the other server
						// are put into the grid before the temporary file rows.
						if (clsStaticMember.AMS_ID_JALNOVIA_RET != null && objAms.ID == clsStaticMember.AMS_ID_JALNOVIA_RET.Value)
						{
							fillOtherServerSaleData();
						}

						objSaleExt.setSpsToGrid(gridMain, spsFile);
						// A blank entry row is added only to an empty grid or after a completed
						// row, marked by a non-null fillOk, so an unfinished last row is reused.
						if (gridMain.Rows.Count == 0)
						{
							gridMain.Rows.Add();
						}
						else
						{
							if (gridMain["fillOk", gridMain.Rows.Count - 1].Value != null)
							{
								gridMain.Rows.Add();
							}
						}

						gridMain.Enable();
						// The first row is locked against editing, unless it is the entry row.
						gridMain.Rows[0].ReadOnly = true;
						gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
						// For this party the cursor goes to the first entry column, pname when the
						// nrf column is hidden and product codes are on, otherwise nrf. It returns
						// before the party box is disabled.
						if (clsStaticMember.AMS_ID_JALNOVIA_RET != null && objAms.ID == clsStaticMember.AMS_ID_JALNOVIA_RET.Value)
						{
							if (clsStaticMember.IS_HIDE_NRF_IN_SALE && clsStaticMember.IS_PRODUCT_CODE_IN_SALE)
							{
								gridMain.CurrentCell = gridMain["pname", gridMain.Rows.Count - 1];
							}
							else
							{
								gridMain.CurrentCell = gridMain["nrf", gridMain.Rows.Count - 1];
							}
							gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
							gridMain.Enable();
							gridMain.Focus();
							return;
						}
					}
					else
					{
						if (gridMain.Rows.Count == 0)
						{
							gridMain.Rows.Add();
						}
						else
						{
							if (gridMain["fillOk", gridMain.Rows.Count - 1].Value != null)
							{
								gridMain.Rows.Add();
							}
						}

						// If Both True, First Column Would Be pname Column.
						if (clsStaticMember.IS_HIDE_NRF_IN_SALE && clsStaticMember.IS_PRODUCT_CODE_IN_SALE)
						{
							gridMain.CurrentCell = gridMain["pname", gridMain.Rows.Count - 1];
						}
						else
						{
							gridMain.CurrentCell = gridMain["nrf", gridMain.Rows.Count - 1];
						}

						gridMain.EndEdit();
						gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
						gridMain.Enable();
						gridMain.Focus();
						txtPartyName.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Rows are written by the table index, so this relies on the grid having no rows when it
		/// is called. Each filled row is marked complete with fillOk "1" and locked.
		/// </summary>
		private void fillOtherServerSaleData()
		{
			clsSaleFromOtherServer objMember = new clsSaleFromOtherServer();
			DataTable dt = objMember.SelectAllSPT_by_SbtId();
			if (dt.Rows.Count > 0)
			{
				gridMain.EndEdit();
				DataRow dr;
				for (int timeToRun = 0; timeToRun < dt.Rows.Count; timeToRun++)
				{
					gridMain.Rows.Add();
					dr = dt.Rows[timeToRun];

					gridMain.Rows[timeToRun].Cells["pname"].Value = dr["P_NAME"];
					gridMain.Rows[timeToRun].Cells["pck"].Value = dr["P_PACKING"];
					gridMain.Rows[timeToRun].Cells["pmsid"].Value = dr["PMS_ID"];
					gridMain.Rows[timeToRun].Cells["batch"].Value = dr["BAT_NO"];
					gridMain.Rows[timeToRun].Cells["qnt"].Value = dr["S_QNT"];
					gridMain.Rows[timeToRun].Cells["deal"].Value = dr["F_QNT"];
					gridMain.Rows[timeToRun].Cells["amt"].Value = dr["AMOUNT"];
					gridMain.Rows[timeToRun].Cells["dis1"].Value = dr["F_DISC"];
					gridMain.Rows[timeToRun].Cells["dis2"].Value = dr["F_DISC2"];
					gridMain.Rows[timeToRun].Cells["saleRate"].Value = dr["F_RATE"];
					gridMain.Rows[timeToRun].Cells["mrp"].Value = dr["F_MRP"];
					gridMain.Rows[timeToRun].Cells["exp"].Value = dr["F_EXPDT"];
					gridMain.Rows[timeToRun].Cells["recsto"].Value = dr["F_RECSTO"];
					gridMain.Rows[timeToRun].Cells["nrf"].Value = dr["F_WHATTODO"];
					gridMain.Rows[timeToRun].Cells["hsn"].Value = dr["F_HSN"];
					gridMain.Rows[timeToRun].Cells["sttype"].Value = clsBnameEntryMember.F_STTYPE_PAKKA_1.ToString();
					gridMain.Rows[timeToRun].Cells["trade"].Value = dr["F_PTR"];

					if (!this.IsIgst)
					{
						gridMain.Rows[timeToRun].Cells["cgst"].Value = dr["F_CGSTRATE"];
						// amtAfterDis1 is written again from F_SGSTAMT two lines below, so the
						// SGST taxable amount is the value that stays.
						gridMain.Rows[timeToRun].Cells["amtAfterDis1"].Value = dr["F_CGSTAMT"];
						gridMain.Rows[timeToRun].Cells["amtCgst"].Value = dr["F_CGST"];
						gridMain.Rows[timeToRun].Cells["sgst"].Value = dr["F_SGSTRATE"];
						gridMain.Rows[timeToRun].Cells["amtAfterDis1"].Value = dr["F_SGSTAMT"];
						gridMain.Rows[timeToRun].Cells["amtSgst"].Value = dr["F_SGST"];
					}
					else
					{
						gridMain.Rows[timeToRun].Cells["igst"].Value = dr["F_IGSTRATE"];
						gridMain.Rows[timeToRun].Cells["amtAfterDis1"].Value = dr["F_IGSTAMT"];
						gridMain.Rows[timeToRun].Cells["amtIgst"].Value = dr["F_IGST"];
					}

					gridMain.Rows[timeToRun].Cells["fillOk"].Value = "1";
					gridMain.Rows[timeToRun].Cells["mfd"].Value = dr["F_MFD"];

					gridMain.Rows[timeToRun].Cells["dvsn"].Value = dr["F_DIVISION"];

					

					// Free quantity goes into lfree only when it parses as a whole number. A null,
					// or text such as "2.5", stores "0".
					string strFree = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
					int outFree;
					bool IsNumFree = int.TryParse(strFree, out outFree);
					if (IsNumFree)
					{ 
						gridMain.Rows[timeToRun].Cells["lfree"].Value = outFree;
					}
					else
					{
						gridMain.Rows[timeToRun].Cells["lfree"].Value = "0";
					}

					gridMain.Rows[timeToRun].Cells["lqnt"].Value = dr["S_QNT"];
					gridMain.Rows[timeToRun].Cells["CESS%"].Value = dr["F_CESSRATE"];
					gridMain.Rows[timeToRun].Cells["CES.UNIT.FACT."].Value = dr["F_CESSAMT"];
						gridMain.Rows[timeToRun].Cells["cessTot"].Value = dr["F_TOTCESS"];
					gridMain.Rows[timeToRun].Cells["cessPercentAmt"].Value = dr["F_CESSPERCAMT"] == DBNull.Value ? 0 : dr["F_CESSPERCAMT"];
					gridMain.Rows[timeToRun].Cells["cessAmtAmt"].Value = dr["F_CESSAMTAMT"] == DBNull.Value ? 0 : dr["F_CESSAMTAMT"];
					
					gridMain.Rows[timeToRun].Cells["PPT_F_BOX"].Value = dr["F_BOX"];
						gridMain.Rows[timeToRun].Cells["PPT_F_CASE"].Value = dr["F_CASE"];

						gridMain.Rows[timeToRun].Cells["discAmt"].Value = dr["DIS_AMT"] == DBNull.Value ? 0 : dr["DIS_AMT"];
						gridMain.Rows[timeToRun].Cells["sptIdBillMake"].Value = dr["ID"];
						gridMain.Rows[timeToRun].Cells["code"].Value = dr["P_CODE"] == DBNull.Value ? "" : dr["P_CODE"];

						// Stock Work.
						objExtOrder.stockWork(Convert.ToInt32(dr["F_RECSTO"]), Convert.ToDecimal(dr["S_QNT"]));
						gridMain.Rows[timeToRun].ReadOnly = true;
				}

				// Totals are recomputed once after all rows are in, and IsTalvoTor is set to true.
				recalculateAmount();
				IsTalvoTor = true;
			}
			else
			{
				MessageBox.Show("No Record Found.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
