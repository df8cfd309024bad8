using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.GstReports
{
    /// <summary>
    /// HSN wise summary of sale: the sale lines of the chosen firm, period, party (or all) and
    /// invoice kind summed by HSN code and GST rate, with a total row for each rate
    /// (clsHsnSaleSummary), and its Excel file (clsHsnSaleSummaryCsv). The screen is the GST Rate,
    /// HSN Sale Summary with a party and an invoice kind to choose.
    /// </summary>
    public class fmHsnSaleSummary : fmGstRateHsnSaleSummary
    {
        private ComboBox cmbInvType;
        private ComboBox cmbParty;

        private void InitializeComponent()
        {
            this.cmbInvType = new ComboBox();
            this.cmbParty = new ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbInvType);
            this.panel1.Controls.Add(this.cmbParty);
            this.cmbInvType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInvType.Items.AddRange(new object[] { "Sale Invoice", "Tax Invoice", "Both" });
            this.cmbInvType.Location = new Point(290, 8);
            this.cmbInvType.Name = "cmbInvType";
            this.cmbInvType.Size = new Size(150, 26);
            this.cmbInvType.TabIndex = 2;
            this.cmbParty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParty.Location = new Point(450, 8);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new Size(420, 26);
            this.cmbParty.TabIndex = 3;
            // 
            // fmHsnSaleSummary
            // 
            this.Name = "fmHsnSaleSummary";
            this.Text = "HSN Wise Summary Sale";
            this.Load += new EventHandler(this.fmHsnSaleSummary_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public fmHsnSaleSummary()
        {
            InitializeComponent();
            this.pnlTitle.LblTitle.Text = "HSN Wise Summary Sale";
        }

        private void fmHsnSaleSummary_Load(object sender, EventArgs e)
        {
            cmbInvType.SelectedIndex = (int)clsSbtEntryMember.InvType.BOTH;
            // The first row, id 0, stands for all parties.
            DataTable dtParty = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_DEBTOR);
            DataRow dr = dtParty.NewRow();
            dr["ID"] = 0;
            dr["A_NAME"] = "ALL PARTIES";
            dtParty.Rows.InsertAt(dr, 0);
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = dtParty;
        }

        protected override void fillHSN()
        {
            new clsHsnSaleSummary().fillHSN(gridHsn, Convert.ToInt32(cmbParty.SelectedValue), (clsSbtEntryMember.InvType)cmbInvType.SelectedIndex);
        }
    }
}
