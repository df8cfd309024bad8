/*
 * Shows a checked list of company names from SBT and keeps a DataTable in step with it.
 * fillFieldList loads the table, adds a CHK column and adds one list item per row, so row index
 * and item index match. Mouse clicks, Return, the Select All / De-Select All links and Ctrl+A all
 * update CHK for the same index. Escape or Close hides the control and raises onItemSelect, and
 * the host then reads dt's CHK column.
 */
using GstBilling.DbClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
  public class ucSbtCompanyListChk : UserControl
  {
    private SBT objSbt = new SBT();
    private IContainer components;
    private CheckedListBox chkFieldList;
    private LinkLabel linkLabel1;
    private LinkLabel linkLabel2;
    private Button btnClose;
    /// <summary>
    /// Control that takes focus when the list closes; it must be set before onOk runs with a
    /// subscriber attached.
    /// </summary>
    public Control ctr;
    private EventHandler itemSelectHandler;
    /// <summary>
    /// Rows from getAllDistinctCompany plus the CHK flag; row n belongs to list item n.
    /// </summary>
    public DataTable dt;
    /// <summary>
    /// Ctrl+A toggle state; the links do not change it, so after Select All a Ctrl+A may check all
    /// again.
    /// </summary>
    private bool IsCheckAll;

    /// <summary>
    /// Add and remove are synchronized on the instance while the backing delegate is updated.
    /// </summary>
    public event EventHandler onItemSelect
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.itemSelectHandler += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.itemSelectHandler -= value;
      }
    }

    public CheckedListBox ChkBoxLst
    {
      get
      {
        return this.chkFieldList;
      }
      set
      {
        this.chkFieldList = value;
      }
    }

    public ucSbtCompanyListChk()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Each call replaces dt with a fresh table, so the CHK column is added only once per table.
    /// </summary>
    internal void fillFieldList()
    {
      this.chkFieldList.Items.Clear();
      this.dt = this.objSbt.getAllDistinctCompany();
      this.dt.Columns.Add("CHK", typeof (bool));
      int index = 0;
      while (index < this.dt.Rows.Count)
      {
        DataRow row = this.dt.Rows[index];
        row["CHK"] = false;
        this.chkFieldList.Items.Add(row["F_COMPANY"].ToString(), false);
        checked { ++index; }
      }
    }

    private void ucPrartyMasterFieldList_Load(object sender, EventArgs e)
    {
    }

    private void chkFieldList_Enter(object sender, EventArgs e)
    {
      this.chkFieldList.Focus();
    }

    private void chkFieldList_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        this.onOk(sender, e);
      }
      else if (e.KeyCode == Keys.Space)
      {
        // Space is swallowed so that only Return toggles the selected item.
        e.Handled = true;
      }
      else if (e.KeyCode == Keys.Return)
      {
        if (this.chkFieldList.SelectedIndex < 0)
          return;
        // Both dt and the list are set; SetItemChecked also raises ItemCheck, which writes the
        // same row again.
        if (this.chkFieldList.GetItemCheckState(this.chkFieldList.SelectedIndex) == CheckState.Checked)
        {
          this.dt.Rows[this.chkFieldList.SelectedIndex]["CHK"] = false;
          this.chkFieldList.SetItemChecked(this.chkFieldList.SelectedIndex, false);
        }
        else
        {
          this.dt.Rows[this.chkFieldList.SelectedIndex]["CHK"] = true;
          this.chkFieldList.SetItemChecked(this.chkFieldList.SelectedIndex, true);
        }
      }
      else
      {
        if (!e.Control || e.KeyCode != Keys.A)
          return;
        if (this.IsCheckAll)
        {
          this.uncheckAll();
          this.IsCheckAll = false;
        }
        else
        {
          this.checkAll();
          this.IsCheckAll = true;
        }
      }
    }

    /// <summary>
    /// Copies the new state into the row at the same index; any exception from the write is
    /// ignored.
    /// </summary>
    private void chkFieldList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      try
      {
        this.dt.Rows[e.Index]["CHK"] = e.NewValue;
      }
      catch
      {
      }
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.checkAll();
    }

    /// <summary>
    /// Sets every CHK first, then every item; each SetItemChecked raises ItemCheck for its row as
    /// well.
    /// </summary>
    private void checkAll()
    {
      int rowIndex = 0;
      while (rowIndex < this.dt.Rows.Count)
      {
        this.dt.Rows[rowIndex]["CHK"] = true;
        checked { ++rowIndex; }
      }
      int itemIndex = 0;
      while (itemIndex < this.chkFieldList.Items.Count)
      {
        this.chkFieldList.SetItemChecked(itemIndex, true);
        checked { ++itemIndex; }
      }
    }

    private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.uncheckAll();
    }

    private void uncheckAll()
    {
      int rowIndex = 0;
      while (rowIndex < this.dt.Rows.Count)
      {
        this.dt.Rows[rowIndex]["CHK"] = false;
        checked { ++rowIndex; }
      }
      int itemIndex = 0;
      while (itemIndex < this.chkFieldList.Items.Count)
      {
        this.chkFieldList.SetItemChecked(itemIndex, false);
        checked { ++itemIndex; }
      }
    }

    /// <summary>
    /// With no subscriber it returns at once and stays visible; otherwise focus moves to ctr before
    /// the control hides, and then the handler runs.
    /// </summary>
    private void onOk(object sender, EventArgs e)
    {
      if (this.itemSelectHandler == null)
        return;
      this.ctr.Focus();
      this.Hide();
      this.itemSelectHandler(this, e);
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.onOk(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.chkFieldList = new CheckedListBox();
      this.linkLabel1 = new LinkLabel();
      this.linkLabel2 = new LinkLabel();
      this.btnClose = new Button();
      this.SuspendLayout();
      this.chkFieldList.BackColor = Color.FromArgb(233, 247, 189);
      this.chkFieldList.BorderStyle = BorderStyle.FixedSingle;
      this.chkFieldList.Font = new Font("Verdana", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkFieldList.FormattingEnabled = true;
      this.chkFieldList.Location = new Point(2, 0);
      this.chkFieldList.Name = "chkFieldList";
      this.chkFieldList.Size = new Size(297, 288);
      this.chkFieldList.TabIndex = 0;
      this.chkFieldList.ItemCheck += new ItemCheckEventHandler(this.chkFieldList_ItemCheck);
      this.chkFieldList.Enter += new EventHandler(this.chkFieldList_Enter);
      this.chkFieldList.KeyDown += new KeyEventHandler(this.chkFieldList_KeyDown);
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabel1.Location = new Point(3, 295);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new Size(74, 18);
      this.linkLabel1.TabIndex = 1;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "Select All";
      this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      this.linkLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.linkLabel2.AutoSize = true;
      this.linkLabel2.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabel2.Location = new Point(191, 295);
      this.linkLabel2.Name = "linkLabel2";
      this.linkLabel2.Size = new Size(101, 18);
      this.linkLabel2.TabIndex = 2;
      this.linkLabel2.TabStop = true;
      this.linkLabel2.Text = "De-Select All";
      this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
      this.btnClose.Anchor = AnchorStyles.Top;
      this.btnClose.BackColor = Color.Red;
      this.btnClose.FlatStyle = FlatStyle.Popup;
      this.btnClose.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnClose.ForeColor = Color.White;
      this.btnClose.Location = new Point(118, 296);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(63, 29);
      this.btnClose.TabIndex = 34;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(233, 247, 189);
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.linkLabel2);
      this.Controls.Add(this.linkLabel1);
      this.Controls.Add(this.chkFieldList);
      this.Name = "ucSbtCompanyListChk";
      this.Size = new Size(298, 335);
      this.Load += new EventHandler(this.ucPrartyMasterFieldList_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
