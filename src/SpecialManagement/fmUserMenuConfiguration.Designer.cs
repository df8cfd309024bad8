namespace GstBilling.SpecialManagement
{
    partial class fmUserMenuConfiguration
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
            this.grpMainMenu = new System.Windows.Forms.GroupBox();
            this.gridMainMenu = new System.Windows.Forms.DataGridView();
            this.grpSubMenu = new System.Windows.Forms.GroupBox();
            this.gridSubMenu = new System.Windows.Forms.DataGridView();
            this.grpSubMenu2 = new System.Windows.Forms.GroupBox();
            this.gridSub2Menu = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpMainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMainMenu)).BeginInit();
            this.grpSubMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSubMenu)).BeginInit();
            this.grpSubMenu2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSub2Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMainMenu
            // 
            this.grpMainMenu.Controls.Add(this.gridMainMenu);
            this.grpMainMenu.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.grpMainMenu.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.grpMainMenu.Location = new System.Drawing.Point(7, 170);
            this.grpMainMenu.Name = "grpMainMenu";
            this.grpMainMenu.Size = new System.Drawing.Size(229, 300);
            this.grpMainMenu.TabIndex = 23;
            this.grpMainMenu.TabStop = false;
            this.grpMainMenu.Text = "Main Menu";
            // 
            // gridMainMenu
            // 
            this.gridMainMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMainMenu.Location = new System.Drawing.Point(6, 22);
            this.gridMainMenu.Name = "gridMainMenu";
            this.gridMainMenu.Size = new System.Drawing.Size(218, 272);
            this.gridMainMenu.TabIndex = 0;
            this.gridMainMenu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMainMenu_CellValueChanged);
            this.gridMainMenu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMainMenu_CellClick);
            this.gridMainMenu.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMainMenu_CellContentClick);
            // 
            // grpSubMenu
            // 
            this.grpSubMenu.Controls.Add(this.gridSubMenu);
            this.grpSubMenu.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSubMenu.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.grpSubMenu.Location = new System.Drawing.Point(243, 45);
            this.grpSubMenu.Name = "grpSubMenu";
            this.grpSubMenu.Size = new System.Drawing.Size(353, 536);
            this.grpSubMenu.TabIndex = 24;
            this.grpSubMenu.TabStop = false;
            this.grpSubMenu.Text = "Sub Menu";
            // 
            // gridSubMenu
            // 
            this.gridSubMenu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSubMenu.Location = new System.Drawing.Point(6, 22);
            this.gridSubMenu.Name = "gridSubMenu";
            this.gridSubMenu.Size = new System.Drawing.Size(341, 508);
            this.gridSubMenu.TabIndex = 0;
            this.gridSubMenu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSubMenu_CellValueChanged);
            this.gridSubMenu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSubMenu_CellClick);
            this.gridSubMenu.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSubMenu_CellContentClick);
            // 
            // grpSubMenu2
            // 
            this.grpSubMenu2.Controls.Add(this.gridSub2Menu);
            this.grpSubMenu2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.grpSubMenu2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.grpSubMenu2.Location = new System.Drawing.Point(603, 45);
            this.grpSubMenu2.Name = "grpSubMenu2";
            this.grpSubMenu2.Size = new System.Drawing.Size(304, 536);
            this.grpSubMenu2.TabIndex = 25;
            this.grpSubMenu2.TabStop = false;
            this.grpSubMenu2.Text = "Sub Menu-2";
            // 
            // gridSub2Menu
            // 
            this.gridSub2Menu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSub2Menu.Location = new System.Drawing.Point(6, 39);
            this.gridSub2Menu.Name = "gridSub2Menu";
            this.gridSub2Menu.Size = new System.Drawing.Size(292, 491);
            this.gridSub2Menu.TabIndex = 0;
            this.gridSub2Menu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSub2Menu_CellValueChanged);
            this.gridSub2Menu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSub2Menu_CellClick);
            this.gridSub2Menu.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSub2Menu_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(929, 596);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 32);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // fmUserMenuConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSubMenu2);
            this.Controls.Add(this.grpSubMenu);
            this.Controls.Add(this.grpMainMenu);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmUserMenuConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Menu Configuration";
            this.Load += new System.EventHandler(this.fmPasswordManagment_Load);
            this.grpMainMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMainMenu)).EndInit();
            this.grpSubMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSubMenu)).EndInit();
            this.grpSubMenu2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSub2Menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMainMenu;
        private System.Windows.Forms.DataGridView gridMainMenu;
        private System.Windows.Forms.GroupBox grpSubMenu;
        private System.Windows.Forms.DataGridView gridSubMenu;
        private System.Windows.Forms.GroupBox grpSubMenu2;
        private System.Windows.Forms.DataGridView gridSub2Menu;
        private System.Windows.Forms.Button btnClose;
    }
}
