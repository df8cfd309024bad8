/*
 * Collects per-item purchase details: CGST/SGST or IGST rates, case, box and unit quantities, an
 * N/R/F flag and an HSN code, along with a balance-stock label. The host form reads and writes
 * these through public properties that parse the text boxes on each access. Empty tax boxes read
 * as 0 and empty quantity boxes read as 1. Validating handlers keep CGST and SGST equal, reject
 * rates that clsStaticMember.IsGstValid refuses, turn a zero unit into 1, and check HSN codes
 * against the loaded list. The Paint handler lays out the split-tax or IGST fields according to
 * IsIgst.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GstBilling;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.EntryStaticMember;
using GstBilling.Entry;
using GstBilling.MemoryTable;
using GstBilling.OldDbaseImport;
namespace GstBilling.UserCustomControl
{
	public class ucPurchaseItemDetailBags : UserControl
	{
		private IContainer components;
		private IntTextBox txtHsnCode;
		private Label label22;
		private StringTxtBox txtRepNormal;
		private Label label20;
		private DecimalTxtBox txtUnitBox;
		private Label lblBox;
		private DecimalTxtBox txtSgst;
		private DecimalTxtBox txtCgst;
		private Label label16;
		private Label label15;
		private DecimalTxtBox txtIgst;
		private Label label1;
		private Label label2;
		private Label lblStBalance;
		private DecimalTxtBox txtUnitUnit;
		private Label label3;
		private DecimalTxtBox txtCase;
		private Label lblCase;
		/// <summary>
		/// The setter of IsIgst only stores this flag, and only the Paint handler reads it, so the
		/// layout changes at the control's next repaint.
		/// </summary>
		private bool _isIgst;
		public TextBox TxtHsn
		{
			get
			{
				return this.txtHsnCode;
			}
		}
		public DecimalTxtBox TxtCgst
		{
			get
			{
				return this.txtCgst;
			}
			set
			{
				this.txtCgst = value;
			}
		}
		public DecimalTxtBox TxtSgst
		{
			get
			{
				return this.txtSgst;
			}
			set
			{
				this.txtSgst = value;
			}
		}
		public DecimalTxtBox TxtIgst
		{
			get
			{
				return this.txtIgst;
			}
			set
			{
				this.txtIgst = value;
			}
		}
		public bool IsIgst
		{
			get
			{
				return this._isIgst;
			}
			set
			{
				this._isIgst = value;
			}
		}
		/// <summary>
		/// Text is parsed with Convert.ToDecimal, so text that is not a number throws instead of
		/// returning 0.
		/// </summary>
		public decimal Cgst
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtCgst.Text))
				{
					return Convert.ToDecimal(this.txtCgst.Text);
				}
				return 0m;
			}
			set
			{
				this.txtCgst.Text = value.ToString();
			}
		}
		public decimal Sgst
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtSgst.Text))
				{
					return Convert.ToDecimal(this.txtSgst.Text);
				}
				return 0m;
			}
			set
			{
				this.txtSgst.Text = value.ToString();
			}
		}
		public string StockBalance
		{
			get
			{
				return this.lblStBalance.Text;
			}
			set
			{
				this.lblStBalance.Text = value.ToString();
			}
		}
		/// <summary>
		/// An empty box reads as 1 rather than 0; UnitCase and UnitUnit follow the same rule.
		/// </summary>
		public decimal UnitBox
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtUnitBox.Text))
				{
					return Convert.ToDecimal(this.txtUnitBox.Text);
				}
				return 1m;
			}
			set
			{
				this.txtUnitBox.Text = value.ToString();
			}
		}
		public decimal UnitCase
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtCase.Text))
				{
					return Convert.ToDecimal(this.txtCase.Text);
				}
				return 1m;
			}
			set
			{
				this.txtCase.Text = value.ToString();
			}
		}
		public decimal UnitUnit
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtUnitUnit.Text))
				{
					return Convert.ToDecimal(this.txtUnitUnit.Text);
				}
				return 1m;
			}
			set
			{
				this.txtUnitUnit.Text = value.ToString();
			}
		}
		public string ReplaceNoraml
		{
			get
			{
				return this.txtRepNormal.Text;
			}
			set
			{
				this.txtRepNormal.Text = value;
			}
		}
		public string HSN
		{
			get
			{
				return this.txtHsnCode.Text;
			}
			set
			{
				this.txtHsnCode.Text = value;
			}
		}
		public decimal Igst
		{
			get
			{
				if (!string.IsNullOrEmpty(this.txtIgst.Text))
				{
					return Convert.ToDecimal(this.txtIgst.Text);
				}
				return 0m;
			}
			set
			{
				this.txtIgst.Text = value.ToString();
			}
		}
		/// <summary>
		/// No control backs this value. Only the unit check in pharma-retail mode reads it.
		/// </summary>
		public string PACKING
		{
			get;
			set;
		}
		/// <summary>
		/// txtHsnCode must already exist when the HSN autocomplete is attached, so
		/// InitializeComponent has to run first.
		/// </summary>
		public ucPurchaseItemDetailBags()
		{
			this.InitializeComponent();
			new clsAutoComplete().HSNLIST_CODE(this.txtHsnCode);
			clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
		}
		private void ucPurchaseItemDetail_Load(object sender, EventArgs e)
		{
		}
		private void ucPurchaseItemDetail_Paint(object sender, PaintEventArgs e)
		{
			// In IGST mode the IGST box takes CGST's position and first tab stop, and the
			// split-rate boxes are hidden. Otherwise IGST is hidden and they are shown again.
			if (this._isIgst)
			{
				// The branch without IGST only hides these two controls, so they keep this
				// position and tab index 0 after a switch back.
				this.label1.Location = new Point(5, 12);
				this.txtIgst.Location = new Point(69, 7);
				this.label1.Show();
				this.txtIgst.Show();
				this.txtIgst.TabIndex = 0;
				this.label15.Hide();
				this.label16.Hide();
				this.txtCgst.Hide();
				this.txtSgst.Hide();
				return;
			}
			this.label1.Hide();
			this.txtIgst.Hide();
			this.label15.Show();
			this.label16.Show();
			this.txtCgst.Show();
			this.txtSgst.Show();
		}
		/// <summary>
		/// Only the first character counts, and case is ignored, so "r" passes. Empty text is
		/// rejected, and cancelling keeps focus in the box.
		/// </summary>
		private void txtRepNormal_Validating(object sender, CancelEventArgs e)
		{
			string firstLetter;
			if (string.IsNullOrEmpty(this.txtRepNormal.Text) ||
				(firstLetter = this.txtRepNormal.Text[0].ToString().ToUpper()) != "N" && firstLetter != "R" && firstLetter != "F")
			{
				this.txtRepNormal.Focus();
				this.ShowMessage("Please Fill N/R/F.");
				e.Cancel = true;
			}
		}
		/// <summary>
		/// A valid rate is copied into SGST so that both halves match: entering 9 here sets SGST to
		/// 9. A rejected rate cancels and leaves SGST unchanged, and an empty box passes with
		/// nothing copied.
		/// </summary>
		private void txtCgst_Validating(object sender, CancelEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtCgst.Text))
			{
				if (!clsStaticMember.IsGstValid(Convert.ToDecimal(this.txtCgst.Text), Tax_Type.CGST))
				{
					this.txtCgst.Focus();
					e.Cancel = true;
					return;
				}
				this.txtSgst.Text = this.txtCgst.Text;
			}
		}
		/// <summary>
		/// Mirrors the CGST check: a valid SGST overwrites CGST.
		/// </summary>
		private void txtSgst_Validating(object sender, CancelEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtSgst.Text))
			{
				if (!clsStaticMember.IsGstValid(Convert.ToDecimal(this.txtSgst.Text), Tax_Type.SGST))
				{
					this.txtSgst.Focus();
					e.Cancel = true;
					return;
				}
				this.txtCgst.Text = this.txtSgst.Text;
			}
		}
		/// <summary>
		/// IGST is checked alone and copies nothing, because it has no paired box.
		/// </summary>
		private void txtIgst_Validating(object sender, CancelEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtIgst.Text) && !clsStaticMember.IsGstValid(Convert.ToDecimal(this.txtIgst.Text), Tax_Type.IGST))
			{
				this.txtIgst.Focus();
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Pressing Shift on its own sends a Tab, which moves focus to the next control.
		/// </summary>
		private void txtBatch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ShiftKey)
			{
				SendKeys.Send("{Tab}");
			}
		}
		/// <summary>
		/// A zero is replaced by 1 before the packing comparison runs. In pharma-retail mode, with
		/// PACKING set, the entry is compared with the unit taken from the packing; if that is 10
		/// and 15 is typed, the user is asked to confirm. The default button is No, and choosing No
		/// cancels.
		/// </summary>
		private void txtUnitUnit_Validating(object sender, CancelEventArgs e)
		{
			if (this.txtUnitUnit.Text != "")
			{
				if (Convert.ToDecimal(this.txtUnitUnit.Text) == 0m)
				{
					this.txtUnitUnit.Text = "1";
				}
				if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL && this.PACKING != null && this.PACKING.Trim() != "")
				{
					int unitFromPacking = clsProductPacking.getUnitFromPacking(this.PACKING);
					if (Convert.ToDecimal(this.txtUnitUnit.Text) != unitFromPacking)
					{
						DialogResult dialogResult = MessageBox.Show("Looks Like Unit Is Wrong, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (dialogResult == DialogResult.No)
						{
							e.Cancel = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Only a zero becomes 1. An empty box stays empty, and UnitBox still reads it as 1.
		/// </summary>
		private void txtUnitBox_Validating(object sender, CancelEventArgs e)
		{
			if (this.txtUnitBox.Text != "" && Convert.ToDecimal(this.txtUnitBox.Text) == 0m)
			{
				this.txtUnitBox.Text = "1";
			}
		}
		/// <summary>
		/// The check is skipped when the box is blank or no HSN list is loaded. An empty lookup
		/// result marks the code as unknown.
		/// </summary>
		private void txtHsnCode_Validating(object sender, CancelEventArgs e)
		{
			if (this.txtHsnCode.Text.Trim() != "" && clsStaticMember.dtHsnLst.Rows.Count > 0)
			{
				if (clsStaticMember.getTxtByHsnCode(this.txtHsnCode.Text) == "")
				{
					MessageBox.Show("Wrong HSN Code.", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
					return;
				}
				int minHsnLength;
				// A known code must have at least this many characters: "8471" passes when the
				// minimum is 4 but fails when it is 6.
				if (clsPrinterStaticMember.F_TURNOVER_PRV_YR == 4)
				{
					minHsnLength = 6;
				}
				else
				{
					minHsnLength = 4;
				}
				if (this.txtHsnCode.Text.Trim().Length < minHsnLength)
				{
					MessageBox.Show("Required HSN Lenght Is " + minHsnLength + ".", "HSN/SAC", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Tab order is CGST, SGST, Case, Box, Unit, N/R, HSN, then IGST. The Paint handler moves
		/// IGST to the first stop in IGST mode. The N/R box starts as "N".
		/// </summary>
		private void InitializeComponent()
		{
			this.label22 = new Label();
			this.label20 = new Label();
			this.lblBox = new Label();
			this.label16 = new Label();
			this.label15 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.lblStBalance = new Label();
			this.label3 = new Label();
			this.lblCase = new Label();
			this.txtCase = new DecimalTxtBox();
			this.txtUnitUnit = new DecimalTxtBox();
			this.txtIgst = new DecimalTxtBox();
			this.txtHsnCode = new IntTextBox();
			this.txtRepNormal = new StringTxtBox();
			this.txtUnitBox = new DecimalTxtBox();
			this.txtSgst = new DecimalTxtBox();
			this.txtCgst = new DecimalTxtBox();
			base.SuspendLayout();
			this.label22.AutoSize = true;
			this.label22.ForeColor = Color.Black;
			this.label22.Location = new Point(789, 12);
			this.label22.Name = "label22";
			this.label22.Size = new Size(90, 17);
			this.label22.TabIndex = 55;
			this.label22.Text = "HSN Code :";
			this.label20.AutoSize = true;
			this.label20.ForeColor = Color.Black;
			this.label20.Location = new Point(698, 12);
			this.label20.Name = "label20";
			this.label20.Size = new Size(45, 17);
			this.label20.TabIndex = 53;
			this.label20.Text = "N/R :";
			this.lblBox.AutoSize = true;
			this.lblBox.ForeColor = Color.Black;
			this.lblBox.Location = new Point(427, 12);
			this.lblBox.Name = "lblBox";
			this.lblBox.Size = new Size(47, 17);
			this.lblBox.TabIndex = 52;
			this.lblBox.Text = "Box :";
			this.label16.AutoSize = true;
			this.label16.ForeColor = Color.Black;
			this.label16.Location = new Point(145, 12);
			this.label16.Name = "label16";
			this.label16.Size = new Size(59, 17);
			this.label16.TabIndex = 50;
			this.label16.Text = "SGST :";
			this.label15.AutoSize = true;
			this.label15.ForeColor = Color.Black;
			this.label15.Location = new Point(5, 12);
			this.label15.Name = "label15";
			this.label15.Size = new Size(59, 17);
			this.label15.TabIndex = 49;
			this.label15.Text = "CGST :";
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new Point(689, 42);
			this.label1.Name = "label1";
			this.label1.Size = new Size(54, 17);
			this.label1.TabIndex = 57;
			this.label1.Text = "IGST :";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Verdana", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(444, 45);
			this.label2.Name = "label2";
			this.label2.Size = new Size(105, 18);
			this.label2.TabIndex = 58;
			this.label2.Text = "Bal. Stock :";
			this.lblStBalance.AutoSize = true;
			this.lblStBalance.Font = new Font("Verdana", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblStBalance.Location = new Point(555, 45);
			this.lblStBalance.Name = "lblStBalance";
			this.lblStBalance.Size = new Size(36, 18);
			this.lblStBalance.TabIndex = 59;
			this.lblStBalance.Text = "0.0";
			this.label3.AutoSize = true;
			this.label3.ForeColor = Color.Black;
			this.label3.Location = new Point(563, 12);
			this.label3.Name = "label3";
			this.label3.Size = new Size(47, 17);
			this.label3.TabIndex = 61;
			this.label3.Text = "Unit :";
			this.lblCase.AutoSize = true;
			this.lblCase.ForeColor = Color.Black;
			this.lblCase.Location = new Point(288, 12);
			this.lblCase.Name = "lblCase";
			this.lblCase.Size = new Size(53, 17);
			this.lblCase.TabIndex = 63;
			this.lblCase.Text = "Case :";
			this.txtCase.BackColor = Color.White;
			this.txtCase.BorderStyle = BorderStyle.FixedSingle;
			this.txtCase.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCase.IsDefaultZero = false;
			this.txtCase.IsNegativeOrPositive = false;
			this.txtCase.IsRequired = true;
			this.txtCase.Location = new Point(344, 7);
			this.txtCase.MaxLength = 5;
			this.txtCase.Name = "txtCase";
			this.txtCase.ShortcutsEnabled = false;
			this.txtCase.Size = new Size(60, 27);
			this.txtCase.TabIndex = 2;
			this.txtUnitUnit.BackColor = Color.White;
			this.txtUnitUnit.BorderStyle = BorderStyle.FixedSingle;
			this.txtUnitUnit.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtUnitUnit.IsDefaultZero = false;
			this.txtUnitUnit.IsNegativeOrPositive = false;
			this.txtUnitUnit.IsRequired = true;
			this.txtUnitUnit.Location = new Point(614, 7);
			this.txtUnitUnit.MaxLength = 5;
			this.txtUnitUnit.Name = "txtUnitUnit";
			this.txtUnitUnit.ShortcutsEnabled = false;
			this.txtUnitUnit.Size = new Size(60, 27);
			this.txtUnitUnit.TabIndex = 4;
			this.txtUnitUnit.Validating += new CancelEventHandler(this.txtUnitUnit_Validating);
			this.txtIgst.BackColor = Color.White;
			this.txtIgst.BorderStyle = BorderStyle.FixedSingle;
			this.txtIgst.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtIgst.IsDefaultZero = false;
			this.txtIgst.IsNegativeOrPositive = false;
			this.txtIgst.IsRequired = true;
			this.txtIgst.Location = new Point(748, 37);
			this.txtIgst.MaxLength = 5;
			this.txtIgst.Name = "txtIgst";
			this.txtIgst.ShortcutsEnabled = false;
			this.txtIgst.Size = new Size(59, 27);
			this.txtIgst.TabIndex = 7;
			this.txtIgst.Validating += new CancelEventHandler(this.txtIgst_Validating);
			this.txtHsnCode.BackColor = Color.White;
			this.txtHsnCode.BorderStyle = BorderStyle.FixedSingle;
			this.txtHsnCode.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtHsnCode.IsRequired = true;
			this.txtHsnCode.Location = new Point(882, 7);
			this.txtHsnCode.MaxLength = 8;
			this.txtHsnCode.Name = "txtHsnCode";
			this.txtHsnCode.Size = new Size(110, 27);
			this.txtHsnCode.TabIndex = 6;
			this.txtHsnCode.Validating += new CancelEventHandler(this.txtHsnCode_Validating);
			this.txtRepNormal.BackColor = Color.White;
			this.txtRepNormal.BorderStyle = BorderStyle.FixedSingle;
			this.txtRepNormal.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtRepNormal.IsRequired = true;
			this.txtRepNormal.Location = new Point(746, 7);
			this.txtRepNormal.MaxLength = 1;
			this.txtRepNormal.Name = "txtRepNormal";
			this.txtRepNormal.Size = new Size(31, 27);
			this.txtRepNormal.TabIndex = 5;
			this.txtRepNormal.Text = "N";
			this.txtRepNormal.TextAlign = HorizontalAlignment.Center;
			this.txtRepNormal.Validating += new CancelEventHandler(this.txtRepNormal_Validating);
			this.txtUnitBox.BackColor = Color.White;
			this.txtUnitBox.BorderStyle = BorderStyle.FixedSingle;
			this.txtUnitBox.IsDefaultZero = false;
			this.txtUnitBox.IsNegativeOrPositive = false;
			this.txtUnitBox.IsRequired = true;
			this.txtUnitBox.Location = new Point(478, 7);
			this.txtUnitBox.MaxLength = 5;
			this.txtUnitBox.Name = "txtUnitBox";
			this.txtUnitBox.ShortcutsEnabled = false;
			this.txtUnitBox.Size = new Size(60, 25);
			this.txtUnitBox.TabIndex = 3;
			this.txtUnitBox.Validating += new CancelEventHandler(this.txtUnitBox_Validating);
			this.txtSgst.BackColor = Color.White;
			this.txtSgst.BorderStyle = BorderStyle.FixedSingle;
			this.txtSgst.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtSgst.IsDefaultZero = false;
			this.txtSgst.IsNegativeOrPositive = false;
			this.txtSgst.IsRequired = true;
			this.txtSgst.Location = new Point(208, 7);
			this.txtSgst.MaxLength = 5;
			this.txtSgst.Name = "txtSgst";
			this.txtSgst.ShortcutsEnabled = false;
			this.txtSgst.Size = new Size(59, 27);
			this.txtSgst.TabIndex = 1;
			this.txtSgst.Validating += new CancelEventHandler(this.txtSgst_Validating);
			this.txtCgst.BackColor = Color.White;
			this.txtCgst.BorderStyle = BorderStyle.FixedSingle;
			this.txtCgst.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCgst.IsDefaultZero = false;
			this.txtCgst.IsNegativeOrPositive = false;
			this.txtCgst.IsRequired = true;
			this.txtCgst.Location = new Point(69, 7);
			this.txtCgst.MaxLength = 5;
			this.txtCgst.Name = "txtCgst";
			this.txtCgst.ShortcutsEnabled = false;
			this.txtCgst.Size = new Size(59, 27);
			this.txtCgst.TabIndex = 0;
			this.txtCgst.Validating += new CancelEventHandler(this.txtCgst_Validating);
			base.AutoScaleMode = AutoScaleMode.None;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.FromArgb(255, 255, 192);
			this.BorderStyle = BorderStyle.FixedSingle;
			base.Controls.Add(this.lblCase);
			base.Controls.Add(this.txtCase);
			base.Controls.Add(this.txtUnitUnit);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.lblStBalance);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.txtIgst);
			base.Controls.Add(this.txtHsnCode);
			base.Controls.Add(this.label22);
			base.Controls.Add(this.txtRepNormal);
			base.Controls.Add(this.label20);
			base.Controls.Add(this.txtUnitBox);
			base.Controls.Add(this.lblBox);
			base.Controls.Add(this.txtSgst);
			base.Controls.Add(this.txtCgst);
			base.Controls.Add(this.label16);
			base.Controls.Add(this.label15);
			base.Font = new Font("Verdana", 10.5f);
			base.Name = "ucPurchaseItemDetailBags";
			base.Size = new Size(996, 68);
			base.Load += new EventHandler(this.ucPurchaseItemDetail_Load);
			base.Paint += new PaintEventHandler(this.ucPurchaseItemDetail_Paint);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
