using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.DatabaseTools
{
	public partial class fmCreditPartyAreaUpdate
	{

		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private DataGridView gridMain;
		private CustomButton btnPptMfdClose;
		private CustomButton btnPptMfd;
		private IContainer components; //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private CustomButton customButton1;
		#region "INITIALIZE COMPONENT"
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridMain = new DataGridView();
			this.customButton1 = new CustomControl.CustomButton(components);
			this.btnPptMfdClose = new CustomControl.CustomButton(components);
			this.btnPptMfd = new CustomControl.CustomButton(components);
			((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
			this.SuspendLayout();
            //
            //gridMain
            //
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(251, 22);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(514, 566);
            this.gridMain.TabIndex = 16;
            // 
            // customButton1
            // 
            this.customButton1.BackColor = Color.FromArgb(255, 192, 128);
            this.customButton1.FlatStyle = FlatStyle.Popup;
            this.customButton1.Font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.customButton1.ForeColor = Color.Black;
            this.customButton1.Location = new Point(458, 594);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new Size(100, 32);
            this.customButton1.TabIndex = 21;
            this.customButton1.Text = "Refresh";
            this.customButton1.UseVisualStyleBackColor = true;
            this.customButton1.Click += new EventHandler(this.customButton1_Click);
            // 
            // btnPptMfdClose
            // 
            this.btnPptMfdClose.BackColor = Color.FromArgb(255, 192, 128);
            this.btnPptMfdClose.FlatStyle = FlatStyle.Popup;
            this.btnPptMfdClose.Font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPptMfdClose.ForeColor = Color.Black;
            this.btnPptMfdClose.Location = new Point(573, 594);
            this.btnPptMfdClose.Name = "btnPptMfdClose";
            this.btnPptMfdClose.Size = new Size(100, 32);
            this.btnPptMfdClose.TabIndex = 20;
            this.btnPptMfdClose.Text = "Close";
            this.btnPptMfdClose.UseVisualStyleBackColor = true;
            this.btnPptMfdClose.Click += new EventHandler(this.btnPptMfdClose_Click);
            // 
            // btnPptMfd
            // 
            this.btnPptMfd.BackColor = Color.FromArgb(255, 192, 128);
            this.btnPptMfd.FlatStyle = FlatStyle.Popup;
            this.btnPptMfd.Font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPptMfd.ForeColor = Color.Black;
            this.btnPptMfd.Location = new Point(343, 594);
            this.btnPptMfd.Name = "btnPptMfd";
            this.btnPptMfd.Size = new Size(100, 32);
            this.btnPptMfd.TabIndex = 19;
            this.btnPptMfd.Text = "Update";
            this.btnPptMfd.UseVisualStyleBackColor = true;
            this.btnPptMfd.Click += new EventHandler(this.btnPptMfd_Click);
            // 
            //fmCreditPartyAreaUpdate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.btnPptMfdClose);
            this.Controls.Add(this.btnPptMfd);
            this.Controls.Add(this.gridMain);
            this.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmCreditPartyAreaUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Duplicate Bill No. List";
            this.Load += new EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

	}
}
