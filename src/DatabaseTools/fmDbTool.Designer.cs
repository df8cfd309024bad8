namespace GstBilling.DatabaseTools
{
    partial class fmDbTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.button55 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button18_1_1 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.button29_1_1 = new System.Windows.Forms.Button();
            this.button33_1_1 = new System.Windows.Forms.Button();
            this.button48_1_1 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.button56 = new System.Windows.Forms.Button();
            this.button57 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.button59 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.button61 = new System.Windows.Forms.Button();
            this.button62 = new System.Windows.Forms.Button();
            this.button63_1_1 = new System.Windows.Forms.Button();
            this.button65 = new System.Windows.Forms.Button();
            this.button64 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.button67 = new System.Windows.Forms.Button();
            this.button69 = new System.Windows.Forms.Button();
            this.button68 = new System.Windows.Forms.Button();
            this.button71 = new System.Windows.Forms.Button();
            this.button70 = new System.Windows.Forms.Button();
            this.button73 = new System.Windows.Forms.Button();
            this.button72 = new System.Windows.Forms.Button();
            this.button74 = new System.Windows.Forms.Button();
            this.button75 = new System.Windows.Forms.Button();
            this.button76 = new System.Windows.Forms.Button();
            this.button77 = new System.Windows.Forms.Button();
            this.button78 = new System.Windows.Forms.Button();
            this.button79 = new System.Windows.Forms.Button();
            this.button80 = new System.Windows.Forms.Button();
            this.button81 = new System.Windows.Forms.Button();
            this.button82 = new System.Windows.Forms.Button();
            this.button83 = new System.Windows.Forms.Button();
            this.button84 = new System.Windows.Forms.Button();
            this.button85 = new System.Windows.Forms.Button();
            this.button86 = new System.Windows.Forms.Button();
            this.button87 = new System.Windows.Forms.Button();
            this.button88 = new System.Windows.Forms.Button();
            this.button89 = new System.Windows.Forms.Button();
            this.button90 = new System.Windows.Forms.Button();
            this.button91 = new System.Windows.Forms.Button();
            this.button92 = new System.Windows.Forms.Button();
            this.button93 = new System.Windows.Forms.Button();
            this.button94 = new System.Windows.Forms.Button();
            this.button95 = new System.Windows.Forms.Button();
            this.button96 = new System.Windows.Forms.Button();
            this.button97 = new System.Windows.Forms.Button();
            this.button98 = new System.Windows.Forms.Button();
            this.button99 = new System.Windows.Forms.Button();
            this.button100 = new System.Windows.Forms.Button();
            this.button101 = new System.Windows.Forms.Button();
            this.button102 = new System.Windows.Forms.Button();
            this.dtFatDate = new GstBilling.CustomControl.customDtTmPick();
            this.dtStdtPlain = new GstBilling.CustomControl.customDtTmPick();
            this.dtEndDtPlain = new GstBilling.CustomControl.customDtTmPick();
            this.txtPptXmlInvoiceNo = new System.Windows.Forms.TextBox();
            this.txtBillNoDPt = new System.Windows.Forms.TextBox();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
            // 
            // button50
            // 
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(150, 40);
            this.button50.TabIndex = 0;
            this.button50.Text = "Fresh Goods Return RPT Count Check";
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // button51
            // 
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(150, 40);
            this.button51.TabIndex = 1;
            this.button51.Text = "Fresh Breakage RPT PPT Count Check";
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // button52
            // 
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(150, 40);
            this.button52.TabIndex = 2;
            this.button52.Text = "Delete Plain Purchase Between Date";
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button53
            // 
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(150, 40);
            this.button53.TabIndex = 3;
            this.button53.Text = "Sale Wrong Calculation";
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // button55
            // 
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(150, 40);
            this.button55.TabIndex = 4;
            this.button55.Text = "Trial Wrong Entry";
            this.button55.Click += new System.EventHandler(this.button55_Click);
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(150, 40);
            this.button8.TabIndex = 5;
            this.button8.Text = "SPT Transfer To Next Year";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button18_1_1
            // 
            this.button18_1_1.Name = "button18_1_1";
            this.button18_1_1.Size = new System.Drawing.Size(150, 40);
            this.button18_1_1.TabIndex = 6;
            this.button18_1_1.Text = "FAT Entry Of Date Export As Query";
            this.button18_1_1.Click += new System.EventHandler(this.button18_Click_1);
            // 
            // button26
            // 
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(150, 40);
            this.button26.TabIndex = 7;
            this.button26.Text = "Execute Query File";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button28
            // 
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(150, 40);
            this.button28.TabIndex = 8;
            this.button28.Text = "Sale Bill Type Change";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // button29_1_1
            // 
            this.button29_1_1.Name = "button29_1_1";
            this.button29_1_1.Size = new System.Drawing.Size(150, 40);
            this.button29_1_1.TabIndex = 9;
            this.button29_1_1.Text = "Goods Return Vs Purchase Mismatch";
            this.button29_1_1.Click += new System.EventHandler(this.button29_Click_1);
            // 
            // button33_1_1
            // 
            this.button33_1_1.Name = "button33_1_1";
            this.button33_1_1.Size = new System.Drawing.Size(150, 40);
            this.button33_1_1.TabIndex = 10;
            this.button33_1_1.Text = "Purchase Return Vs Purchase Mismatch";
            this.button33_1_1.Click += new System.EventHandler(this.button33_Click_1);
            // 
            // button48_1_1
            // 
            this.button48_1_1.Name = "button48_1_1";
            this.button48_1_1.Size = new System.Drawing.Size(150, 40);
            this.button48_1_1.TabIndex = 11;
            this.button48_1_1.Text = "RTGS Bank Not Found";
            this.button48_1_1.Click += new System.EventHandler(this.button48_Click_1);
            // 
            // button49
            // 
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(150, 40);
            this.button49.TabIndex = 12;
            this.button49.Text = "Purchase State Change";
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // button56
            // 
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(150, 40);
            this.button56.TabIndex = 13;
            this.button56.Text = "Sale State Change";
            this.button56.Click += new System.EventHandler(this.button56_Click);
            // 
            // button57
            // 
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(150, 40);
            this.button57.TabIndex = 14;
            this.button57.Text = "Old SPT Master Change";
            this.button57.Click += new System.EventHandler(this.button57_Click);
            // 
            // button58
            // 
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(150, 40);
            this.button58.TabIndex = 15;
            this.button58.Text = "Purchase Invoice Export To XML";
            this.button58.Click += new System.EventHandler(this.button58_Click);
            // 
            // button59
            // 
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(150, 40);
            this.button59.TabIndex = 16;
            this.button59.Text = "Purchase Invoice Import From XML";
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // button60
            // 
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(150, 40);
            this.button60.TabIndex = 17;
            this.button60.Text = "Sale Profit Update";
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // button61
            // 
            this.button61.Name = "button61";
            this.button61.Size = new System.Drawing.Size(150, 40);
            this.button61.TabIndex = 18;
            this.button61.Text = "Cash Bill Add/Less FAT Update";
            this.button61.Click += new System.EventHandler(this.button61_Click);
            // 
            // button62
            // 
            this.button62.Name = "button62";
            this.button62.Size = new System.Drawing.Size(150, 40);
            this.button62.TabIndex = 19;
            this.button62.Text = "Delete Add/Less FAT Without Bill";
            this.button62.Click += new System.EventHandler(this.button62_Click);
            // 
            // button63_1_1
            // 
            this.button63_1_1.Name = "button63_1_1";
            this.button63_1_1.Size = new System.Drawing.Size(150, 40);
            this.button63_1_1.TabIndex = 21;
            this.button63_1_1.Text = "Credit Bill Add/Less FAT Update Between Date";
            this.button63_1_1.Click += new System.EventHandler(this.button63_Click_1);
            // 
            // button65
            // 
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(150, 40);
            this.button65.TabIndex = 22;
            this.button65.Text = "Direct Debit Note Export To XML";
            this.button65.Click += new System.EventHandler(this.button65_Click);
            // 
            // button64
            // 
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(150, 40);
            this.button64.TabIndex = 23;
            this.button64.Text = "Direct Debit Note Import From XML";
            this.button64.Click += new System.EventHandler(this.button64_Click);
            // 
            // button54
            // 
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(150, 40);
            this.button54.TabIndex = 25;
            this.button54.Text = "RPT Wrong Calculation";
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // button67
            // 
            this.button67.Name = "button67";
            this.button67.Size = new System.Drawing.Size(150, 40);
            this.button67.TabIndex = 26;
            this.button67.Text = "Update FAT Year By Date";
            this.button67.Click += new System.EventHandler(this.button67_Click);
            // 
            // button69
            // 
            this.button69.Name = "button69";
            this.button69.Size = new System.Drawing.Size(150, 40);
            this.button69.TabIndex = 27;
            this.button69.Text = "Sundry Debtors Export To XML";
            this.button69.Click += new System.EventHandler(this.button69_Click);
            // 
            // button68
            // 
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(150, 40);
            this.button68.TabIndex = 28;
            this.button68.Text = "Sundry Debtors Import From XML";
            this.button68.Click += new System.EventHandler(this.button68_Click);
            // 
            // button71
            // 
            this.button71.Name = "button71";
            this.button71.Size = new System.Drawing.Size(150, 40);
            this.button71.TabIndex = 29;
            this.button71.Text = "Product Master Export To XML";
            this.button71.Click += new System.EventHandler(this.button71_Click);
            // 
            // button70
            // 
            this.button70.Name = "button70";
            this.button70.Size = new System.Drawing.Size(150, 40);
            this.button70.TabIndex = 30;
            this.button70.Text = "Product Master Import From XML";
            this.button70.Click += new System.EventHandler(this.button70_Click);
            // 
            // button73
            // 
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(150, 40);
            this.button73.TabIndex = 31;
            this.button73.Text = "Sundry Creditors Export To XML";
            this.button73.Click += new System.EventHandler(this.button73_Click);
            // 
            // button72
            // 
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(150, 40);
            this.button72.TabIndex = 32;
            this.button72.Text = "Sundry Creditors Import From XML";
            this.button72.Click += new System.EventHandler(this.button72_Click);
            // 
            // button74
            // 
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(150, 40);
            this.button74.TabIndex = 33;
            this.button74.Text = "Update Blank Party State";
            this.button74.Click += new System.EventHandler(this.button74_Click);
            // 
            // button75
            // 
            this.button75.Name = "button75";
            this.button75.Size = new System.Drawing.Size(150, 40);
            this.button75.TabIndex = 34;
            this.button75.Text = "Purchase Return More Than Paid Amount";
            this.button75.Click += new System.EventHandler(this.button75_Click);
            // 
            // button76
            // 
            this.button76.Name = "button76";
            this.button76.Size = new System.Drawing.Size(150, 40);
            this.button76.TabIndex = 35;
            this.button76.Text = "Update Purchase Paid Amount By Return";
            this.button76.Click += new System.EventHandler(this.button76_Click);
            // 
            // button77
            // 
            this.button77.Name = "button77";
            this.button77.Size = new System.Drawing.Size(150, 40);
            this.button77.TabIndex = 36;
            this.button77.Text = "d-Base RPT23 Export To XML";
            this.button77.Click += new System.EventHandler(this.button77_Click);
            // 
            // button78
            // 
            this.button78.Name = "button78";
            this.button78.Size = new System.Drawing.Size(150, 40);
            this.button78.TabIndex = 37;
            this.button78.Text = "Update RPT Discount From XML";
            this.button78.Click += new System.EventHandler(this.button78_Click);
            // 
            // button79
            // 
            this.button79.Name = "button79";
            this.button79.Size = new System.Drawing.Size(150, 40);
            this.button79.TabIndex = 38;
            this.button79.Text = "Update Memo FAT Bill No.";
            this.button79.Click += new System.EventHandler(this.button79_Click);
            // 
            // button80
            // 
            this.button80.Name = "button80";
            this.button80.Size = new System.Drawing.Size(150, 40);
            this.button80.TabIndex = 39;
            this.button80.Text = "Purchase Invoice Export To DBF";
            this.button80.Click += new System.EventHandler(this.button80_Click);
            // 
            // button81
            // 
            this.button81.Name = "button81";
            this.button81.Size = new System.Drawing.Size(150, 40);
            this.button81.TabIndex = 40;
            this.button81.Text = "Opening Balance From Opening Bills";
            this.button81.Click += new System.EventHandler(this.button81_Click);
            // 
            // button82
            // 
            this.button82.Name = "button82";
            this.button82.Size = new System.Drawing.Size(150, 40);
            this.button82.TabIndex = 41;
            this.button82.Text = "Update PPT Trade Rate From SPT";
            this.button82.Click += new System.EventHandler(this.button82_Click);
            // 
            // button83
            // 
            this.button83.Name = "button83";
            this.button83.Size = new System.Drawing.Size(150, 40);
            this.button83.TabIndex = 42;
            this.button83.Text = "SPT Export To XML (Old Code)";
            this.button83.Click += new System.EventHandler(this.button83_Click);
            // 
            // button84
            // 
            this.button84.Name = "button84";
            this.button84.Size = new System.Drawing.Size(150, 40);
            this.button84.TabIndex = 43;
            this.button84.Text = "SPT Import From XML (Old Code)";
            this.button84.Click += new System.EventHandler(this.button84_Click);
            // 
            // button85
            // 
            this.button85.Name = "button85";
            this.button85.Size = new System.Drawing.Size(150, 40);
            this.button85.TabIndex = 44;
            this.button85.Text = "Create SBT From SPT";
            this.button85.Click += new System.EventHandler(this.button85_Click);
            // 
            // button86
            // 
            this.button86.Name = "button86";
            this.button86.Size = new System.Drawing.Size(150, 40);
            this.button86.TabIndex = 45;
            this.button86.Text = "Update PPT Deal From SPT";
            this.button86.Click += new System.EventHandler(this.button86_Click);
            // 
            // button87
            // 
            this.button87.Name = "button87";
            this.button87.Size = new System.Drawing.Size(150, 40);
            this.button87.TabIndex = 46;
            this.button87.Text = "Update SPT Blank GST Rate From PPT";
            this.button87.Click += new System.EventHandler(this.button87_Click);
            // 
            // button88
            // 
            this.button88.Name = "button88";
            this.button88.Size = new System.Drawing.Size(150, 40);
            this.button88.TabIndex = 47;
            this.button88.Text = "Update SBT GST From SPT";
            this.button88.Click += new System.EventHandler(this.button88_Click);
            // 
            // button89
            // 
            this.button89.Name = "button89";
            this.button89.Size = new System.Drawing.Size(150, 40);
            this.button89.TabIndex = 48;
            this.button89.Text = "Product Name Salt To Salt Master";
            this.button89.Click += new System.EventHandler(this.button89_Click);
            // 
            // button90
            // 
            this.button90.Name = "button90";
            this.button90.Size = new System.Drawing.Size(150, 40);
            this.button90.TabIndex = 49;
            this.button90.Text = "Purchase Product Company Mismatch";
            this.button90.Click += new System.EventHandler(this.button90_Click);
            // 
            // button91
            // 
            this.button91.Name = "button91";
            this.button91.Size = new System.Drawing.Size(150, 40);
            this.button91.TabIndex = 50;
            this.button91.Text = "Sale Cess Mismatch";
            this.button91.Click += new System.EventHandler(this.button91_Click);
            // 
            // button92
            // 
            this.button92.Name = "button92";
            this.button92.Size = new System.Drawing.Size(150, 40);
            this.button92.TabIndex = 51;
            this.button92.Text = "Update Self Breakage Blank Supplier";
            this.button92.Click += new System.EventHandler(this.button92_Click);
            // 
            // button93
            // 
            this.button93.Name = "button93";
            this.button93.Size = new System.Drawing.Size(150, 40);
            this.button93.TabIndex = 52;
            this.button93.Text = "Fresh Goods Return RPT Not Found";
            this.button93.Click += new System.EventHandler(this.button93_Click);
            // 
            // button94
            // 
            this.button94.Name = "button94";
            this.button94.Size = new System.Drawing.Size(150, 40);
            this.button94.TabIndex = 53;
            this.button94.Text = "RPT Without Credit Note Export To XML";
            this.button94.Click += new System.EventHandler(this.button94_Click);
            // 
            // button95
            // 
            this.button95.Name = "button95";
            this.button95.Size = new System.Drawing.Size(150, 40);
            this.button95.TabIndex = 54;
            this.button95.Text = "Update RPT Date/No. From XML";
            this.button95.Click += new System.EventHandler(this.button95_Click);
            // 
            // button96
            // 
            this.button96.Name = "button96";
            this.button96.Size = new System.Drawing.Size(150, 40);
            this.button96.TabIndex = 55;
            this.button96.Text = "Excel View";
            this.button96.Click += new System.EventHandler(this.button96_Click);
            // 
            // button97
            // 
            this.button97.Name = "button97";
            this.button97.Size = new System.Drawing.Size(150, 40);
            this.button97.TabIndex = 56;
            this.button97.Text = "Delete Purchase Without Item";
            this.button97.Click += new System.EventHandler(this.button97_Click);
            // 
            // button98
            // 
            this.button98.Name = "button98";
            this.button98.Size = new System.Drawing.Size(150, 40);
            this.button98.TabIndex = 57;
            this.button98.Text = "Product Export To d-Base PMS25";
            this.button98.Click += new System.EventHandler(this.button98_Click);
            // 
            // button99
            // 
            this.button99.Name = "button99";
            this.button99.Size = new System.Drawing.Size(150, 40);
            this.button99.TabIndex = 58;
            this.button99.Text = "SQL To DBF";
            this.button99.Click += new System.EventHandler(this.button99_Click);
            // 
            // button100
            // 
            this.button100.Name = "button100";
            this.button100.Size = new System.Drawing.Size(150, 40);
            this.button100.TabIndex = 59;
            this.button100.Text = "Create Credit Note Adjustment FAT";
            this.button100.Click += new System.EventHandler(this.button100_Click);
            // 
            // button101
            // 
            this.button101.Name = "button101";
            this.button101.Size = new System.Drawing.Size(150, 40);
            this.button101.TabIndex = 60;
            this.button101.Text = "Product Master From Other Server";
            this.button101.Click += new System.EventHandler(this.button101_Click);
            // 
            // button102
            // 
            this.button102.Name = "button102";
            this.button102.Size = new System.Drawing.Size(150, 40);
            this.button102.TabIndex = 61;
            this.button102.Text = "Delete PPT Not Found In SPT";
            this.button102.Click += new System.EventHandler(this.button102_Click);
            // 
            // dtFatDate
            // 
            this.dtFatDate.Name = "dtFatDate";
            this.dtFatDate.Size = new System.Drawing.Size(150, 20);
            this.dtFatDate.TabIndex = 62;
            // 
            // dtStdtPlain
            // 
            this.dtStdtPlain.Name = "dtStdtPlain";
            this.dtStdtPlain.Size = new System.Drawing.Size(150, 20);
            this.dtStdtPlain.TabIndex = 63;
            // 
            // dtEndDtPlain
            // 
            this.dtEndDtPlain.Name = "dtEndDtPlain";
            this.dtEndDtPlain.Size = new System.Drawing.Size(150, 20);
            this.dtEndDtPlain.TabIndex = 64;
            // 
            // txtPptXmlInvoiceNo
            // 
            this.txtPptXmlInvoiceNo.Name = "txtPptXmlInvoiceNo";
            this.txtPptXmlInvoiceNo.Size = new System.Drawing.Size(150, 20);
            this.txtPptXmlInvoiceNo.TabIndex = 65;
            // 
            // txtBillNoDPt
            // 
            this.txtBillNoDPt.Name = "txtBillNoDPt";
            this.txtBillNoDPt.Size = new System.Drawing.Size(150, 20);
            this.txtBillNoDPt.TabIndex = 66;
            // 
            // fmDbTool
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.pnlButtons.Controls.Add(this.txtBillNoDPt);
            this.pnlButtons.Controls.Add(this.txtPptXmlInvoiceNo);
            this.pnlButtons.Controls.Add(this.dtEndDtPlain);
            this.pnlButtons.Controls.Add(this.dtStdtPlain);
            this.pnlButtons.Controls.Add(this.dtFatDate);
            this.pnlButtons.Controls.Add(this.button50);
            this.pnlButtons.Controls.Add(this.button51);
            this.pnlButtons.Controls.Add(this.button52);
            this.pnlButtons.Controls.Add(this.button53);
            this.pnlButtons.Controls.Add(this.button55);
            this.pnlButtons.Controls.Add(this.button8);
            this.pnlButtons.Controls.Add(this.button18_1_1);
            this.pnlButtons.Controls.Add(this.button26);
            this.pnlButtons.Controls.Add(this.button28);
            this.pnlButtons.Controls.Add(this.button29_1_1);
            this.pnlButtons.Controls.Add(this.button33_1_1);
            this.pnlButtons.Controls.Add(this.button48_1_1);
            this.pnlButtons.Controls.Add(this.button49);
            this.pnlButtons.Controls.Add(this.button56);
            this.pnlButtons.Controls.Add(this.button57);
            this.pnlButtons.Controls.Add(this.button58);
            this.pnlButtons.Controls.Add(this.button59);
            this.pnlButtons.Controls.Add(this.button60);
            this.pnlButtons.Controls.Add(this.button61);
            this.pnlButtons.Controls.Add(this.button62);
            this.pnlButtons.Controls.Add(this.button63_1_1);
            this.pnlButtons.Controls.Add(this.button65);
            this.pnlButtons.Controls.Add(this.button64);
            this.pnlButtons.Controls.Add(this.button54);
            this.pnlButtons.Controls.Add(this.button67);
            this.pnlButtons.Controls.Add(this.button69);
            this.pnlButtons.Controls.Add(this.button68);
            this.pnlButtons.Controls.Add(this.button71);
            this.pnlButtons.Controls.Add(this.button70);
            this.pnlButtons.Controls.Add(this.button73);
            this.pnlButtons.Controls.Add(this.button72);
            this.pnlButtons.Controls.Add(this.button74);
            this.pnlButtons.Controls.Add(this.button75);
            this.pnlButtons.Controls.Add(this.button76);
            this.pnlButtons.Controls.Add(this.button77);
            this.pnlButtons.Controls.Add(this.button78);
            this.pnlButtons.Controls.Add(this.button79);
            this.pnlButtons.Controls.Add(this.button80);
            this.pnlButtons.Controls.Add(this.button81);
            this.pnlButtons.Controls.Add(this.button82);
            this.pnlButtons.Controls.Add(this.button83);
            this.pnlButtons.Controls.Add(this.button84);
            this.pnlButtons.Controls.Add(this.button85);
            this.pnlButtons.Controls.Add(this.button86);
            this.pnlButtons.Controls.Add(this.button87);
            this.pnlButtons.Controls.Add(this.button88);
            this.pnlButtons.Controls.Add(this.button89);
            this.pnlButtons.Controls.Add(this.button90);
            this.pnlButtons.Controls.Add(this.button91);
            this.pnlButtons.Controls.Add(this.button92);
            this.pnlButtons.Controls.Add(this.button93);
            this.pnlButtons.Controls.Add(this.button94);
            this.pnlButtons.Controls.Add(this.button95);
            this.pnlButtons.Controls.Add(this.button96);
            this.pnlButtons.Controls.Add(this.button97);
            this.pnlButtons.Controls.Add(this.button98);
            this.pnlButtons.Controls.Add(this.button99);
            this.pnlButtons.Controls.Add(this.button100);
            this.pnlButtons.Controls.Add(this.button101);
            this.pnlButtons.Controls.Add(this.button102);
            this.Controls.Add(this.pnlButtons);
            this.Name = "fmDbTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Tools";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Button button55;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button18_1_1;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Button button29_1_1;
        private System.Windows.Forms.Button button33_1_1;
        private System.Windows.Forms.Button button48_1_1;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.Button button57;
        private System.Windows.Forms.Button button58;
        private System.Windows.Forms.Button button59;
        private System.Windows.Forms.Button button60;
        private System.Windows.Forms.Button button61;
        private System.Windows.Forms.Button button62;
        private System.Windows.Forms.Button button63_1_1;
        private System.Windows.Forms.Button button65;
        private System.Windows.Forms.Button button64;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Button button67;
        private System.Windows.Forms.Button button69;
        private System.Windows.Forms.Button button68;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.Button button70;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Button button75;
        private System.Windows.Forms.Button button76;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.Button button78;
        private System.Windows.Forms.Button button79;
        private System.Windows.Forms.Button button80;
        private System.Windows.Forms.Button button81;
        private System.Windows.Forms.Button button82;
        private System.Windows.Forms.Button button83;
        private System.Windows.Forms.Button button84;
        private System.Windows.Forms.Button button85;
        private System.Windows.Forms.Button button86;
        private System.Windows.Forms.Button button87;
        private System.Windows.Forms.Button button88;
        private System.Windows.Forms.Button button89;
        private System.Windows.Forms.Button button90;
        private System.Windows.Forms.Button button91;
        private System.Windows.Forms.Button button92;
        private System.Windows.Forms.Button button93;
        private System.Windows.Forms.Button button94;
        private System.Windows.Forms.Button button95;
        private System.Windows.Forms.Button button96;
        private System.Windows.Forms.Button button97;
        private System.Windows.Forms.Button button98;
        private System.Windows.Forms.Button button99;
        private System.Windows.Forms.Button button100;
        private System.Windows.Forms.Button button101;
        private System.Windows.Forms.Button button102;
        private GstBilling.CustomControl.customDtTmPick dtFatDate;
        private GstBilling.CustomControl.customDtTmPick dtStdtPlain;
        private GstBilling.CustomControl.customDtTmPick dtEndDtPlain;
        private System.Windows.Forms.TextBox txtPptXmlInvoiceNo;
        private System.Windows.Forms.TextBox txtBillNoDPt;
    }
}
