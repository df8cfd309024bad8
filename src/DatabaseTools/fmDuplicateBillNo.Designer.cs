using GstBilling.GridClass;
using GstBilling.UcDisplay;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public class fmDuplicateBillNo : Form
    {
        #region constructor
        public fmDuplicateBillNo()
        {
            InitializeComponent();
            pnlWait = new ucWaitPanel();
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }
        #endregion

        #region User Define Methods
        private void fillGrid()
        {
            pnlWait.Show();
            pnlWait.BringToFront();
            this.Refresh();
            gridMain.Rows.Clear();
            string strQuery = ";WITH T AS (SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, AMS.A_NAME,AMS.A_GSTIN, " +
                              "SBT.CASH_CRDT, SBT.BIL_TAXABL, SBT.F_COMP,F_CANCEL,COUNT(*) OVER (PARTITION BY SBT.BILL_NO) AS CNT " +
                              "FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.F_DATE BETWEEN '" + AppClass.clsStaticMember.STDT.Date + "' AND '" + AppClass.clsStaticMember.ENDDT.Date + "' " +
                              "AND SBT.F_COMP!='" + EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE + "') " +
                              " SELECT * FROM T WHERE CNT > 1 ORDER BY BILL_NO";
            if (chkIsEstimate.Checked)
            {
                strQuery = ";WITH T AS (SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, AMS.A_NAME,AMS.A_GSTIN, " +
                              "SBT.CASH_CRDT, SBT.BIL_TAXABL, SBT.F_COMP,F_CANCEL,COUNT(*) OVER (PARTITION BY SBT.BILL_NO) AS CNT " +
                              "FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.F_DATE BETWEEN '" + AppClass.clsStaticMember.STDT.Date + "' AND '" + AppClass.clsStaticMember.ENDDT.Date + "') " +
                              " SELECT * FROM T WHERE CNT > 1 ORDER BY BILL_NO";
            }
            DataTable dtbl = DbClass.clsQueryClass.getDataTable(strQuery);
           

            if (dtbl.Rows.Count > 0)
            {
                DataRow drow;
                bool bMtype = false;
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    drow = dtbl.Rows[i];
                    bMtype = drow["BIL_TAXABL"].ToString() == AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString();
                    gridMain.Rows.Add();
                    DataGridViewRow gridrow = gridMain.Rows[gridMain.Rows.Count - 1];
                    gridrow.Cells["bill"].Value = drow["BILL_NO"];
                    gridrow.Cells["date"].Value = drow["F_DATE"];
                    gridrow.Cells["pname"].Value = drow["A_NAME"];
                    gridrow.Cells["gstin"].Value = drow["A_GSTIN"];
                    gridrow.Cells["cancel"].Value = Convert.ToBoolean(drow["F_CANCEL"]);
                    gridrow.Cells["isTaxInv"].Value = bMtype;
                    gridrow.Cells["cacr"].Value = drow["CASH_CRDT"];
                    if (Convert.ToBoolean(drow["F_CANCEL"]))
                    {
                        gridrow.DefaultCellStyle.BackColor = Color.LightPink;
                    }
                    gridrow.Cells["sttype"].Value = drow["F_COMP"];
                }
            }
            else
            {
                MessageBox.Show("No Duplicate Bill Found.", "Duplicate Bill List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            pnlWait.Hide();
        }

      

        #endregion
        DataGridView gridMain;
        Button btnClose;
        Button btnShow;

        #region Form Event Method

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        #endregion
        private IContainer components;

        #region Form Load
        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            gridColumn();
        }
       
        #endregion

        private void gridColumn()
        {
            gridMain.Columns.Add("bill", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("cacr", "CACR");
            gridMain.Columns.Add("cancel", "Cancel");
            gridMain.Columns.Add("isTaxInv", "Tax Inv");
            gridMain.Columns.Add("sttype", "F_COMP");
            clsGridDesign.GridDesign_Purchase_FillColumn
               (gridMain, false);

            gridMain.AllowUserToDeleteRows = false;
            gridMain.AllowUserToAddRows = false;
            gridMain.ReadOnly = true;
        }

        UcDisplay.ucWaitPanel pnlWait;
        CheckBox chkIsEstimate;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.chkIsEstimate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(5, 51);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1006, 577);
            this.gridMain.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(619, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 33);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.Location = new System.Drawing.Point(522, 12);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(80, 33);
            this.btnShow.TabIndex = 13;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkIsEstimate
            // 
            this.chkIsEstimate.AutoSize = true;
            this.chkIsEstimate.Location = new System.Drawing.Point(317, 18);
            this.chkIsEstimate.Name = "chkIsEstimate";
            this.chkIsEstimate.Size = new System.Drawing.Size(199, 22);
            this.chkIsEstimate.TabIndex = 15;
            this.chkIsEstimate.Text = "Show Estimate Bill Also";
            this.chkIsEstimate.UseVisualStyleBackColor = true;
            // 
            // fmDuplicateBillNo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.chkIsEstimate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDuplicateBillNo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Duplicate Bill No. List";
            this.Load += new System.EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
