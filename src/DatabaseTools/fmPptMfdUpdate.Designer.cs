using GstBilling.GridClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public class fmPptMfdUpdate : Form
    {
        private IContainer components;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        DataGridView gridPptMfd;
        CustomControl.CustomButton btnPptMfdClose;
        CustomControl.CustomButton btnPptMfd;

        #region object

        DbClass.PPT objPpt = new DbClass.PPT();
        DbClass.PMS objPms = new DbClass.PMS();
        DbClass.SBT objSbt = new DbClass.SBT();

        #endregion

        DataGridView gridDetails;

        #region constructor
        public fmPptMfdUpdate()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product Company Update";
        }
        #endregion

        #region Form Load
        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            gridDetails.Visible = false;
            loadPptMfd();
            gridDetailsCol();
        }
        #endregion

        #region Form Event & Method Calling
        private void btnPptMfd_Click(object sender, EventArgs e)
        {
            replacePptMfd();
        }
        #endregion

        #region User Define Methods
        /// <summary>
        /// load ppt mfd value
        /// </summary>
        private void loadPptMfd()
        {
            DataTable dt1 = objPpt.SelectAll_Only_Mfd();
            DataTable dt2 = objPms.SelectAll_Only_Company_Name();
            objSbt.M_ID = AppClass.clsStaticMember.M_ID;
            DataTable dt3 = objSbt.getAllDistinctCompany();
            dt3.Columns["F_COMPANY"].ColumnName = "F_MFD";


            dt1.Merge(dt2);
            dt1.Merge(dt3);
            DataView v = dt1.DefaultView.ToTable(true, "F_MFD").DefaultView;
            v.Sort = "F_MFD ASC";
            dt1 = v.ToTable();
            if (dt1.Rows.Count > 0)
            {
                if (gridPptMfd.Columns.Count > 0)
                {
                    gridPptMfd.Columns.Clear();
                }
                gridPptMfd.AllowUserToAddRows = false;
                gridPptMfd.DataSource = dt1;
                gridPptMfd.Columns.Add("up", "UPDATE WITH");
                GridClass.clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridPptMfd, true);
                gridPptMfd.Columns[0].Width = 190;
                gridPptMfd.Columns[1].Width = 290;
                gridPptMfd.Columns[0].ReadOnly = true;
                ((DataGridViewTextBoxColumn)gridPptMfd.Columns["up"]).MaxInputLength = 50;
            }
        }
        /// <summary>
        /// replace company name
        /// </summary>
        private void replacePptMfd()
        {
            try
            {
                foreach (DataGridViewRow dr in gridPptMfd.Rows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["up"].Value as string))
                    {
                        if (chkPurchase.Checked)
                        {
                            DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + dr.Cells["up"].Value.ToString().Replace("'", "''") + "' WHERE F_MFD='" + dr.Cells["F_MFD"].Value.ToString().Replace("'", "''") + "'");
                        }
                        if (chkMaster.Checked)
                        {
                            DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD='" + dr.Cells["up"].Value.ToString().Replace("'", "''") + "' WHERE F_MFD='" + dr.Cells["F_MFD"].Value.ToString().Replace("'", "''") + "'");
                        }
                        if (chkSale.Checked)
                        {
                            DbClass.clsQueryClass.ExcuteQuery("UPDATE SBT SET F_COMPANY='" + dr.Cells["up"].Value.ToString().Replace("'", "''") + "' WHERE F_COMPANY='" + dr.Cells["F_MFD"].Value.ToString().Replace("'", "''") + "'");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            loadPptMfd();
            MessageBox.Show("Updated Successfully.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion
        CheckBox chkMaster;
        CheckBox chkPurchase;
        CheckBox chkSale;
        private void btnPptMfdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        Label label1;

        private void gridDetailsCol()
        {
            gridDetails.Columns.Add("sl", "SL.");
            gridDetails.Columns.Add("pname", "Product Name");
            gridDetails.Columns.Add("pck", "Packing");
            gridDetails.Columns["sl"].Width = 60;
            gridDetails.Columns["pname"].Width = 350;
            gridDetails.Columns["pck"].Width = 120;

            gridDetails.ReadOnly = true;
            gridDetails.AllowUserToAddRows = false;
            GridClass.clsGridDesign.GridDesign_Purchase(gridDetails, true);

        }
        private void fillGridDeatils()
        {
            gridDetails.Rows.Clear();
            DataTable dtp = DbClass.clsQueryClass.getDataTable("SELECT P_NAME,P_PACKING FROM PMS WHERE F_MFD='" + gridPptMfd.CurrentRow.Cells["F_MFD"].Value.ToString().Replace("'", "''") + "'");
            DataTable dtpt = DbClass.clsQueryClass.getDataTable("SELECT P_NAME,P_PACKING FROM PPT WHERE F_MFD='" + gridPptMfd.CurrentRow.Cells["F_MFD"].Value.ToString().Replace("'", "''") + "'");
            dtp.Merge(dtpt);
            DataView v = dtp.DefaultView.ToTable(true, "P_NAME", "P_PACKING").DefaultView;
            v.Sort = "P_NAME ASC";
            dtp = v.ToTable();
            for (int i = 0; i < dtp.Rows.Count; i++)
            {
                gridDetails.Rows.Add();
                DataGridViewRow gridRow = gridDetails.Rows[gridDetails.Rows.Count - 1];
                gridRow.Cells["sl"].Value = i + 1;
                gridRow.Cells["pname"].Value = dtp.Rows[i]["P_NAME"];
                gridRow.Cells["pck"].Value = dtp.Rows[i]["P_PACKING"];
            }
        }

        private void gridPptMfd_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow dr = gridPptMfd.CurrentRow;

            if (e.KeyCode == Keys.F2 && dr != null)
            {
                gridDetails.Show();
                fillGridDeatils();
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridPptMfd = new System.Windows.Forms.DataGridView();
            this.gridDetails = new System.Windows.Forms.DataGridView();
            this.btnPptMfdClose = new GstBilling.CustomControl.CustomButton(this.components);
            this.btnPptMfd = new GstBilling.CustomControl.CustomButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.chkMaster = new System.Windows.Forms.CheckBox();
            this.chkPurchase = new System.Windows.Forms.CheckBox();
            this.chkSale = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridPptMfd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPptMfd
            // 
            this.gridPptMfd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPptMfd.Location = new System.Drawing.Point(255, 42);
            this.gridPptMfd.Name = "gridPptMfd";
            this.gridPptMfd.Size = new System.Drawing.Size(507, 272);
            this.gridPptMfd.TabIndex = 0;
            this.gridPptMfd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPptMfd_KeyDown);
            // 
            // gridDetails
            // 
            this.gridDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDetails.Location = new System.Drawing.Point(142, 389);
            this.gridDetails.Name = "gridDetails";
            this.gridDetails.Size = new System.Drawing.Size(733, 239);
            this.gridDetails.TabIndex = 6;
            // 
            // btnPptMfdClose
            // 
            this.btnPptMfdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPptMfdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPptMfdClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPptMfdClose.ForeColor = System.Drawing.Color.Black;
            this.btnPptMfdClose.Location = new System.Drawing.Point(524, 348);
            this.btnPptMfdClose.Name = "btnPptMfdClose";
            this.btnPptMfdClose.Size = new System.Drawing.Size(100, 34);
            this.btnPptMfdClose.TabIndex = 5;
            this.btnPptMfdClose.Text = "Close";
            this.btnPptMfdClose.UseVisualStyleBackColor = true;
            this.btnPptMfdClose.Click += new System.EventHandler(this.btnPptMfdClose_Click);
            // 
            // btnPptMfd
            // 
            this.btnPptMfd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPptMfd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPptMfd.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPptMfd.ForeColor = System.Drawing.Color.Black;
            this.btnPptMfd.Location = new System.Drawing.Point(392, 349);
            this.btnPptMfd.Name = "btnPptMfd";
            this.btnPptMfd.Size = new System.Drawing.Size(100, 34);
            this.btnPptMfd.TabIndex = 4;
            this.btnPptMfd.Text = "Update";
            this.btnPptMfd.UseVisualStyleBackColor = true;
            this.btnPptMfd.Click += new System.EventHandler(this.btnPptMfd_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(768, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 67);
            this.label1.TabIndex = 7;
            this.label1.Text = "Press \'F2\' On Company To Show Product";
            // 
            // chkMaster
            // 
            this.chkMaster.AutoSize = true;
            this.chkMaster.Location = new System.Drawing.Point(255, 321);
            this.chkMaster.Name = "chkMaster";
            this.chkMaster.Size = new System.Drawing.Size(140, 22);
            this.chkMaster.TabIndex = 1;
            this.chkMaster.Text = "Product Master";
            this.chkMaster.UseVisualStyleBackColor = true;
            // 
            // chkPurchase
            // 
            this.chkPurchase.AutoSize = true;
            this.chkPurchase.Location = new System.Drawing.Point(477, 320);
            this.chkPurchase.Name = "chkPurchase";
            this.chkPurchase.Size = new System.Drawing.Size(94, 22);
            this.chkPurchase.TabIndex = 2;
            this.chkPurchase.Text = "Purchase";
            this.chkPurchase.UseVisualStyleBackColor = true;
            // 
            // chkSale
            // 
            this.chkSale.AutoSize = true;
            this.chkSale.Location = new System.Drawing.Point(653, 320);
            this.chkSale.Name = "chkSale";
            this.chkSale.Size = new System.Drawing.Size(58, 22);
            this.chkSale.TabIndex = 3;
            this.chkSale.Text = "Sale";
            this.chkSale.UseVisualStyleBackColor = true;
            // 
            // fmPptMfdUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.chkSale);
            this.Controls.Add(this.chkPurchase);
            this.Controls.Add(this.chkMaster);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridDetails);
            this.Controls.Add(this.btnPptMfdClose);
            this.Controls.Add(this.btnPptMfd);
            this.Controls.Add(this.gridPptMfd);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPptMfdUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Company Update";
            this.Load += new System.EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPptMfd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
