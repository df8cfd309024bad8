// Stand-in for the Crystal Reports renderer's viewer (CrystalDecisions.Windows.Forms), which no
// package registry serves. It shows what the program handed the report: a tab with the parameter
// values and a tab a data table, each in a DataGridView.
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TabControl tabs = new TabControl();
        object reportSource;

        public CrystalReportViewer()
        {
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        /// <summary>
        /// Kept but never read in this stub, while the real viewer uses DisplayGroupTree to show or
        /// hide its group tree panel.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                tabs.TabPages.Clear();
                ReportDocument rpt = value as ReportDocument;
                // A report file path given as the source shows nothing here, while the real viewer
                // loads the report from that path.
                if (rpt == null)
                {
                    return;
                }
                DataTable dtParam = new DataTable("Parameters");
                dtParam.Columns.Add("Name");
                dtParam.Columns.Add("Value");
                foreach (ParameterFieldDefinition p in rpt.DataDefinition.ParameterFields)
                {
                    dtParam.Rows.Add(p.Name, Convert.ToString(p.Value));
                }
                AddPage("Parameters", dtParam);
                foreach (Table t in rpt.Database.Tables)
                {
                    if (t.DataSource != null)
                    {
                        AddPage(t.Name, t.DataSource);
                    }
                }
            }
        }

        void AddPage(string name, DataTable dt)
        {
            TabPage page = new TabPage(name);
            DataGridView dgv = new DataGridView();
            dgv.Name = name;
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.DataSource = dt;
            page.Controls.Add(dgv);
            tabs.TabPages.Add(page);
        }
    }

    public class ViewerEventArgs : EventArgs
    {
    }
}
