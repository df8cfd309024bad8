/*
 * Lists the products of one purchase invoice in a grid. The host sets PIT_ID and IsIgst and then
 * calls fillList. fillList passes PIT_ID to the PPT object, binds the returned table and formats
 * its columns, or hides the control when no rows come back. The constructor starts the control
 * hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.UserCustomControl
{
    public class ucProductInPurnchaseInvoice : UserControl
    {
        /// <summary>
        /// Every fillList call reuses this one PPT instance and overwrites its PIT_ID each time.
        /// </summary>
        private DbClass.PPT objPpt = new DbClass.PPT();

        public int PIT_ID { get; set; }
        /// <summary>
        /// This is read only inside gridColumn, so it must be set before fillList to choose which
        /// tax columns show.
        /// </summary>
        public bool IsIgst { get; set; }

        public DataGridView GridProductListInInv
        {
            get
            {
                return gridMain;
            }
            set
            {
                gridMain = value;
            }
        }

        public ucProductInPurnchaseInvoice()
        {
            InitializeComponent();
            this.Hide();
        }
        private void gridColumn()
        {
            gridMain.Columns["Product Name"].Width = 190;
            gridMain.Columns["Packing"].Width = 70;
            gridMain.Columns["Quantity"].Width = 70;
            gridMain.Columns["Deal"].Width = 70;
            gridMain.Columns["St.Rate"].Width = 80;
            gridMain.Columns["Trade"].Width = 80;
            gridMain.Columns["Dis.1"].Width = 50;
            gridMain.Columns["Dis.2"].Width = 50;
            gridMain.Columns["Amount"].Width = 80;
            gridMain.Columns["M.R.P."].Width = 80;
            gridMain.Columns["Batch No."].Width = 100;
            gridMain.Columns["CGST Rate"].Width = 50;
            gridMain.Columns["SGST Rate"].Width = 50;
            gridMain.Columns["IGST Rate"].Width = 50;

            // Only one tax scheme is shown: with IsIgst true, CGST Rate and SGST Rate are hidden
            // and IGST Rate stays; with false, only IGST Rate is hidden.
            if (IsIgst)
            {
                gridMain.Columns["CGST Rate"].Visible = false;
                gridMain.Columns["SGST Rate"].Visible = false;
            }
            else
            {
                gridMain.Columns["IGST Rate"].Visible = false;
            }
            clsGridDesign.GridDesign_ShowOnly(gridMain, false);
            clsGridDesign.GridColumnAutoAlign(gridMain);
            // These settings run after the clsGridDesign calls, so the grid keeps these values for
            // these properties.
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.DefaultCellStyle.BackColor = Color.Ivory;
        }
        internal void fillList()
        {
            objPpt.PIT_ID = PIT_ID;
            DataTable dt = objPpt.getProductList_By_PIT_Id();
            if (dt.Rows.Count > 0)
            {
                this.Show();
                this.BringToFront();
                // DataSource is set before gridColumn because the named columns only exist once
                // the table is bound.
                gridMain.DataSource = dt;
                gridColumn(); 
            }
            else
            {
                this.Hide();
            }
        }

        private IContainer components;
        private DataGridView gridMain;
        private Label lblPartyBalance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.gridMain = new DataGridView();
            this.lblPartyBalance = new Label();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.gridMain.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridMain.Location = new Point(2, 21);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(996, 342);
            this.gridMain.TabIndex = 93;
            // 
            // lblPartyBalance
            // 
            this.lblPartyBalance.AutoSize = true;
            this.lblPartyBalance.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyBalance.ForeColor = Color.White;
            this.lblPartyBalance.Location = new Point(431, 0);
            this.lblPartyBalance.Name = "lblPartyBalance";
            this.lblPartyBalance.Size = new Size(138, 18);
            this.lblPartyBalance.TabIndex = 94;
            this.lblPartyBalance.Text = "Product List In Bill";
            // 
            // ucProductInPurnchaseInvoice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.MenuHighlight;
            this.Controls.Add(this.lblPartyBalance);
            this.Controls.Add(this.gridMain);
            this.Name = "ucProductInBill";
            this.Size = new Size(1000, 365);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
