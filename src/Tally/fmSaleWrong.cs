/*
 * Shows the rows held in clsTallyExportStaticMember.dtSaleWrong in a grid and lets the user save
 * them as a four-column CSV file. The table must already be filled when the form opens, because
 * the Load handler binds it only once and Save reads back whatever the grid shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Tally
{
    public class fmSaleWrong : Form
    {
        public fmSaleWrong()
        {
            InitializeComponent();
        }
        private void fmSaleWrong_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding and the fixed widths for columns 0 to 3 assume the table has at least
                // four columns. Any failure here is swallowed, which leaves the grid as far as it
                // got.
                gridMain.DataSource = clsTallyExportStaticMember.dtSaleWrong;
                clsGridDesign.GridDesign_Colord_Lowf(gridMain, true);
                gridMain.Columns[0].Width = 150;
                gridMain.Columns[1].Width = 100;
                gridMain.Columns[2].Width = 380;
                gridMain.Columns[3].Width = 100;
            }
            catch { }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid makes Save do nothing, with no dialog and no message.
            if (gridMain.Rows.Count > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.RestoreDirectory = true;
                sfd.Filter = "CSV Files|*.csv";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder strData = new StringBuilder();
                    // The grid keeps its default of allowing new rows, so its last row is the
                    // empty new-row placeholder, and stopping at Count - 1 leaves it out of the
                    // file. Each cell is passed through clsGridExt.csvField before the four are
                    // joined with commas.
                    for (int n = 0; n < gridMain.Rows.Count - 1; n++)
                    {
                        strData.AppendLine(clsGridExt.csvField(gridMain.Rows[n].Cells[0].Value.ToString()) + "," +
                           clsGridExt.csvField(gridMain.Rows[n].Cells[1].Value.ToString()) + "," +
                           clsGridExt.csvField(gridMain.Rows[n].Cells[2].Value.ToString()) + "," +
                           clsGridExt.csvField(gridMain.Rows[n].Cells[3].Value.ToString()));
                    }
                    // WriteAllText overwrites any file already at the chosen path.
                    System.IO.File.WriteAllText(sfd.FileName, strData.ToString());
                    MessageBox.Show("Saved Successfully.");
                }
            }
        }

        private IContainer components = null;
        private Button button1;
        private Button btnSave;
        private DataGridView gridMain;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fmSaleWrong));
            this.button1 = new Button();
            this.btnSave = new Button();
            this.gridMain = new DataGridView();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = Color.Brown;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(391, 416);
            this.button1.Name = "button1";
            this.button1.Size = new Size(92, 30);
            this.button1.TabIndex = 82;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.ForestGreen;
            this.btnSave.FlatStyle = FlatStyle.Popup;
            this.btnSave.Font = new Font("Calibri", 12F);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(275, 416);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(89, 30);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(2, 1);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(755, 411);
            this.gridMain.TabIndex = 80;
            // 
            // fmSaleWrong
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(758, 450);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gridMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "fmSaleWrong";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sale Wrong";
            this.Load += new EventHandler(this.fmSaleWrong_Load);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
