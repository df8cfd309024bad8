/*
 * Lets the user pick an Access .mdb file, lists its user tables in a combo box, and shows the
 * chosen table's rows in a grid. Each action opens its own short-lived Jet connection built from
 * the path in the text box, so a browse must come first to fill both the path and the table list.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using OblaVio.DataImport.RENDAREN_VB;

namespace GstBilling.DataImport.RENDAREN_VB
{
    /// <summary>
    /// Third Party Data Import > RENDAREN VB: the older program's Access database (.mdb, opened
    /// with its password) is opened through the Jet provider, its tables listed, and the rows of
    /// the chosen table shown.
    /// </summary>
    public partial class fmRendarenVbDataImport : Form
    {
        public fmRendarenVbDataImport()
        {
            InitializeComponent();
        }

        private OleDbConnection getConnection()
        {
            // The path is read from the text box on every call, so the grid loads from whatever
            // path it holds when Show is pressed.
            return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtFile.Text + ";Jet OLEDB:Database Password=" + clsRendarenVbStaticMember.MDB_PASSWORD);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Access Database|*.mdb";
            if (open.ShowDialog() != DialogResult.OK)
                return;
            txtFile.Text = open.FileName;
            try
            {
                using (OleDbConnection con = getConnection())
                {
                    con.Open();
                    // The fourth restriction, "TABLE", leaves out views and system tables.
                    DataTable dtTables = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    cmbTable.DisplayMember = "TABLE_NAME";
                    cmbTable.ValueMember = "TABLE_NAME";
                    cmbTable.DataSource = dtTables;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RENDAREN VB Data Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // SelectedValue stays null until a browse has bound the table list.
            if (cmbTable.SelectedValue == null)
                return;
            DataTable dt = new DataTable();
            using (OleDbConnection con = getConnection())
            {
                // Brackets let table names with spaces work; Fill opens and closes the closed
                // connection itself.
                new OleDbDataAdapter("SELECT * FROM [" + cmbTable.SelectedValue + "]", con).Fill(dt);
            }
            gridMain.DataSource = dt;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
