using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.UcDisplay;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public class fmSptExitsButPptNot : Form
    {
        private IContainer components;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        DataGridView gridMain;
        CustomControl.CustomButton customButton1;

        #region Constructor
        public fmSptExitsButPptNot()
        {
            InitializeComponent();
            pnlTitle = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "PPT NOT FOUND";

            pnlWait = new ucWaitPanel();
            pnlWait.Location = new System.Drawing.Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }
        #endregion

        #region Form Load
        private void fmSptExitsButPptNot_Load(object sender, EventArgs e)
        {
           
        }
        #endregion

        UcDisplay.ucWaitPanel pnlWait;
        private void fmSptExitsButPptNot_Load_1(object sender, EventArgs e)
        {

        }

        private void fmSptExitsButPptNot_Shown(object sender, EventArgs e)
        {
            pnlWait.Show();
            this.Refresh();
            try
            {
                DataTable dtAll = DbClass.clsQueryClass.getDataTable("SELECT * FROM SPT WHERE (F_DATE BETWEEN '" + clsStaticMember.STDT + "' AND '" + clsStaticMember.ENDDT + "' )");
                DataTable dtCloned = dtAll.Clone();
                for (int i = 0; i < dtAll.Rows.Count; i++)
                {
                    DataRow dr = dtAll.Rows[i];
                    if (DbClass.clsQueryClass.getDataTable("SELECT * FROM PPT WHERE F_RECSTO='" + dr["F_RECSTO"].ToString().Replace("'", "''") + "'").Rows.Count == 0)
                    {
                        dtCloned.ImportRow(dr);
                    }
                }
                gridMain.DataSource = dtCloned;
                clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            pnlWait.Hide();
        }

        private void customButton1_Click(object sender, EventArgs e)
        {
            Close();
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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.customButton1 = new GstBilling.CustomControl.CustomButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(1, 32);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1014, 563);
            this.gridMain.TabIndex = 1;
            // 
            // customButton1
            // 
            this.customButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.customButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.customButton1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customButton1.ForeColor = System.Drawing.Color.Black;
            this.customButton1.Location = new System.Drawing.Point(904, 601);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new System.Drawing.Size(100, 34);
            this.customButton1.TabIndex = 7;
            this.customButton1.Text = "Close";
            this.customButton1.UseVisualStyleBackColor = true;
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // fmSptExitsButPptNot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSptExitsButPptNot";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PPT Not Found";
            this.Load += new System.EventHandler(this.fmSptExitsButPptNot_Load_1);
            this.Shown += new System.EventHandler(this.fmSptExitsButPptNot_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
