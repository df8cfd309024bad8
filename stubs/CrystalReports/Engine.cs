// Stand-in for the Crystal Reports renderer (CrystalDecisions.CrystalReports.Engine), which no
// package registry serves. A report here has no layout file: it keeps the data tables and the
// parameter values that the program hands it, in the order handed, and shows them (viewer), prints
// them as plain text lines (PrintToPrinter) or writes them to a PDF (ExportToDisk, iTextSharp).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        public Database Database { get; } = new Database();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetParameterValue(string name, object val)
        {
            // An unknown name adds a new parameter here, while Crystal Reports throws for a name
            // the report does not define.
            DataDefinition.ParameterFields[name].Value = val;
        }

        /// <summary>
        /// The report as text: one "name: value" line a parameter, then each table with a header
        /// line of its column names and one line a row, the cells separated by " | ".
        /// </summary>
        public List<string> GetTextLines()
        {
            List<string> lines = new List<string>();
            foreach (ParameterFieldDefinition p in DataDefinition.ParameterFields)
            {
                lines.Add(p.Name + ": " + Convert.ToString(p.Value));
            }
            foreach (Table t in Database.Tables)
            {
                if (t.DataSource == null)
                {
                    continue;
                }
                lines.Add("");
                lines.Add("[" + t.Name + "]");
                lines.Add(string.Join(" | ", t.DataSource.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in t.DataSource.Rows)
                {
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => v is byte[] ? "(image)" : Convert.ToString(v))));
                }
            }
            return lines;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            // formatType is ignored: this stub always writes a PDF of the text lines, while
            // Crystal Reports writes the format asked for.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                doc.Open();
                iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.COURIER, 8);
                foreach (string line in GetTextLines())
                {
                    doc.Add(new iTextSharp.text.Paragraph(line.Length == 0 ? " " : line, font));
                }
                doc.Close();
            }
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<string> lines = GetTextLines();
            int next = 0;
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.Copies = (short)nCopies;
            pd.PrinterSettings.Collate = collated;
            if (startPageN > 0)
            {
                pd.PrinterSettings.PrintRange = PrintRange.SomePages;
                pd.PrinterSettings.FromPage = startPageN;
                pd.PrinterSettings.ToPage = endPageN;
            }
            // Only A4 and C sheet are mapped; any other paper size keeps the printer's default
            // here. The sizes are in hundredths of an inch, so 827 by 1169 is 8.27 by 11.69
            // inches.
            if (PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA4)
            {
                pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4", 827, 1169);
            }
            else if (PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperCSheet)
            {
                pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("C", 1700, 2200);
            }
            pd.DefaultPageSettings.Landscape = PrintOptions.PaperOrientation == PaperOrientation.Landscape;
            pd.PrintPage += (s, e) =>
            {
                using (Font font = new Font(FontFamily.GenericMonospace, 8))
                {
                    float y = e.MarginBounds.Top;
                    float h = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                }
                e.HasMorePages = next < lines.Count;
            };
            pd.Print();
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    /// <summary>The report's tables, by name; a table is made the first time it is named.</summary>
    public class Tables : List<Table>
    {
        public Table this[string name]
        {
            get
            {
                Table t = Find(x => x.Name == name);
                if (t == null)
                {
                    t = new Table { Name = name };
                    Add(t);
                }
                return t;
            }
        }
    }

    public class Table
    {
        public string Name { get; set; }
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable val)
        {
            DataSource = val;
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    /// <summary>The report's parameters, in the order first named; by position or by name.</summary>
    public class ParameterFieldDefinitions : List<ParameterFieldDefinition>
    {
        public new ParameterFieldDefinition this[int index]
        {
            get
            {
                // An index past the end pads the list with blank-named parameters here, while
                // Crystal Reports throws for an index out of range.
                while (Count <= index)
                {
                    Add(new ParameterFieldDefinition { Name = "" });
                }
                return base[index];
            }
        }

        public ParameterFieldDefinition this[string name]
        {
            get
            {
                ParameterFieldDefinition p = Find(x => x.Name == name);
                if (p == null)
                {
                    p = new ParameterFieldDefinition { Name = name };
                    Add(p);
                }
                return p;
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class Sections : List<Section>
    {
        public new Section this[int index]
        {
            get
            {
                // An index past the end adds empty sections here instead of failing; Section has
                // no members, so nothing set through it has any effect.
                while (Count <= index)
                {
                    Add(new Section());
                }
                return base[index];
            }
        }
    }

    public class Section
    {
    }

    /// <summary>
    /// The layout's objects by name. With no layout file, an object is made when first named, of
    /// the kind its name tells (the designer names boxes BoxN, fields by their field).
    /// </summary>
    public class ReportObjects : List<ReportObject>
    {
        public ReportObject this[string name]
        {
            get
            {
                ReportObject o = Find(x => x.Name == name);
                if (o == null)
                {
                    o = name.StartsWith("Box") ? (ReportObject)new BoxObject() : new FieldObject();
                    o.Name = name;
                    Add(o);
                }
                return o;
            }
        }
    }

    public class ReportObject
    {
        public string Name { get; set; }
        public ObjectFormat ObjectFormat { get; } = new ObjectFormat();
    }

    public class FieldObject : ReportObject
    {
        public Color Color { get; set; }
    }

    public class BoxObject : ReportObject
    {
        public Color FillColor { get; set; }
    }

    public class ObjectFormat
    {
        public bool EnableCanGrow { get; set; }
    }

    public class PrintOptions
    {
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }
}
