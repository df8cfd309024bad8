using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.Printing.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.UcCommon;
namespace GstBilling.List
{
    public class fmListSundryDebitorList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Panel pnlHead2;
        private GstBilling.CustomControl.CustomComboBox cmbType;
        private GstBilling.UserCustomControl.ucReportButton pnlReportBtn;
        private System.Windows.Forms.Label label6;
        private GstBilling.CustomControl.customDtTmPick dtDate;
        private System.Windows.Forms.Label lblDate;
        private GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        private GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        private GstBilling.UcCommon.ucPaperSize pnlPaperSize;
        private GstBilling.UcCommon.ucExport pnlExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCredit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.cmbType = new GstBilling.CustomControl.CustomComboBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            this.label6 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.customDtTmPick();
            this.lblDate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCredit
            // 
            this.lblCredit.AutoSize = true;
            this.lblCredit.Font = new System.Drawing.Font("Verdana", 14F);
            this.lblCredit.ForeColor = System.Drawing.Color.Blue;
            this.lblCredit.Location = new System.Drawing.Point(836, 612);
            this.lblCredit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(53, 23);
            this.lblCredit.TabIndex = 13;
            this.lblCredit.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 14F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label5.Location = new System.Drawing.Point(752, 612);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 23);
            this.label5.TabIndex = 12;
            this.label5.Text = "Credit :";
            // 
            // lblDebit
            // 
            this.lblDebit.AutoSize = true;
            this.lblDebit.Font = new System.Drawing.Font("Verdana", 14F);
            this.lblDebit.ForeColor = System.Drawing.Color.Blue;
            this.lblDebit.Location = new System.Drawing.Point(578, 612);
            this.lblDebit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(53, 23);
            this.lblDebit.TabIndex = 11;
            this.lblDebit.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 14F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label1.Location = new System.Drawing.Point(500, 612);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "Debit :";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 93);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 516);
            this.gridMain.TabIndex = 9;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.cmbType);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.lblDate);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 36);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 51);
            this.pnlHead2.TabIndex = 8;
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.Yellow;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Sundry Debitor List",
            "Opening Sundry Debitor List"});
            this.cmbType.Location = new System.Drawing.Point(94, 13);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(212, 25);
            this.cmbType.TabIndex = 22;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(555, 5);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(413, 41);
            this.pnlReportBtn.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 17);
            this.label6.TabIndex = 21;
            this.label6.Text = "Type :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(393, 13);
            this.dtDate.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(115, 25);
            this.dtDate.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(332, 17);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(52, 17);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Date :";
            // 
            // fmSundryDebitorList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSundryDebitorList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sundry Debtors List";
            this.Load += new System.EventHandler(this.fmSundryDebitorList_Load);
            this.Shown += new System.EventHandler(this.fmSundryDebitorList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmSundryDebitorList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        clsSundryDebitorListPrint objPrint = new clsSundryDebitorListPrint();
        FTA objFta = new FTA();

        public fmListSundryDebitorList()
        {
            InitializeComponent();
            //PRIVATE OBJECT ---------------
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Debtors/Creditor List";
            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width-pnlPaperSize.Width)/2,(this.Height-pnlPaperSize.Height)/2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click +=Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click +=Btn12Inch_Click;

            pnlExport=new ucExport();
            pnlExport.IsNotExcel=true;
            pnlExport.Location=new Point((this.Width-pnlExport.Width)/2,(this.Height-pnlExport.Height)/2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click +=BtnPdf_Click;
             
            pnlReportBtn.BtnShow.Click +=BtnShow_Click;
            pnlReportBtn.BtnClose.Click +=BtnClose_Click;
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnExport.Click += BtnExport_Click;

        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnExcel.Focus();
        }
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog browseFile = new SaveFileDialog();
            browseFile.Filter = "PDF File (.PDF)|*.PDF";
            if (browseFile.ShowDialog() == DialogResult.OK)
            {
                setDataToPrintClass(12);
                    clsSaveFiles.savePdf(objPrint.genratePrn(), browseFile.FileName);
                    pnlExport.Hide();
                    cmbType.Focus();
            }
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            cmbType.Focus();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            cmbType.Focus();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            cmbType.Focus();
        }
        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }
        private void setDataToPrintClass(int paperSize)
        {
            objPrint.PAPER_SIZE = paperSize;
            objPrint.TOTAL_DEBIT = lblDebit.Text;
            objPrint.TOTAL_CREDIT = lblCredit.Text;
            if(cmbType.SelectedIndex==0){
                objPrint.RPT_NARR = "List of Debtors/Creditor As On " + dtDate.Value.ToString("dd/MM/yyyy");
            }
            else
            {
                objPrint.RPT_NARR = "Opeing Sundry Debtors/Creditor List";
            }

            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
    
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["particular"].Width = 650;
            gridMain.Columns["db"].Width = 140;
            gridMain.Columns["cr"].Width = 140;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
       

            gridMain.ReadOnly = true;

            gridMain.AllowUserToAddRows = false; 
            gridMain.AllowUserToDeleteRows = false;

        }
        private void fmSundryDebitorList_Load(object sender, EventArgs e)
        {
            cmbType.SelectedIndex=0;
            gridColumn();
        }
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objFta.M_ID = clsStaticMember.M_ID;
            objFta.ENTRY = "'A','B'";
           
            DataTable dtSundry;
            if (cmbType.SelectedIndex == 0)
            {
                objFta.F_DATE = dtDate.Value.Date;
                dtSundry =objFta.getSundryDebtorsList_AsOnDate();
                
            }
            else
            {
                objFta.F_DATE = clsStaticMember.STDT;
                dtSundry = objFta.getSundryDebtorsList_Opeing();
                
            }

            

         
            
            if(dtSundry.Rows.Count>0)
            {
                DataRow dtRow;
                DataGridViewRow dRow;
                decimal amount = 0;
                for (int i = 0; i < dtSundry.Rows.Count;i++ )
                {
                    dtRow = dtSundry.Rows[i];
                    amount = Convert.ToDecimal(dtRow["AMOUNT"]);
                    if (amount != 0)
                    {
                        gridMain.Rows.Add();
                        dRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        dRow.Cells["sl"].Value = gridMain.Rows.Count;
                        dRow.Cells["particular"].Value = dtRow["ADR"];
                        if (amount > 0)
                        {
                            dRow.Cells["cr"].Value = amount.ToString("0.00");
                        }
                        else
                        {
                            dRow.Cells["db"].Value = (-amount).ToString("0.00");
                        }
                    }

                }
                showTotal();
            }
            else
            {
                showTotal();
                MessageBox.Show("No Record Found.");
            }


           
        }


        private void showTotal()
        {
            decimal debit = clsGridCalculation.ColumnValue(gridMain, "db");
            decimal credit=clsGridCalculation.ColumnValue(gridMain,"cr");
         
            lblDebit.Text =debit.ToString("0.00");
            lblCredit.Text =credit.ToString("0.00");
            
            

        }
          
        private void fmSundryDebitorList_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape)
            {
                if(pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                else if(pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide(); return;
                }
                this.Close();
            }
        }

        private void fmSundryDebitorList_Shown(object sender, EventArgs e)
        {
            cmbType.Focus();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbType.SelectedIndex==1)
            {
                dtDate.Hide();lblDate.Hide();
            }
            else
            {
                dtDate.Show(); lblDate.Show();
            }
        }
    }


}
