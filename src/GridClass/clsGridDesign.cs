/*
 * Static helpers that restyle a WinForms DataGridView in place by writing fonts, colors, border
 * styles, row and header heights, selection colors and column sizing onto the grid they are given.
 * The methods share no state, so a form picks one preset and calls it, usually once while setting
 * up the grid. Calling a second preset overwrites only the properties that preset sets and keeps
 * the rest from the first. Several presets read their selection colors from clsColor. The two
 * alignment helpers work column by column and must run after the columns exist.
 */
using GstBilling.AppClass;
using System.Windows.Forms;
using System.Drawing;

namespace GstBilling.GridClass
{
    /// <summary>
    /// Has no fields. Every member is a static method that changes the DataGridView passed in and
    /// returns nothing, so a null grid throws on the first property access.
    /// </summary>
    internal class clsGridDesign
    {
        /// <summary>
        /// Courier New (monospaced) preset whose cell and header sizes come from the caller. For
        /// example, cellFontSize 12 and headFontSize 14 give 12-point regular cells under 14-point
        /// bold headers. Rows get a fixed 28-pixel template height, raised cell borders and no
        /// outer border.
        /// </summary>
        internal static void GridDesign_Marg(DataGridView gridMain, bool IsFullRowSelect, float cellFontSize, float headFontSize)
        {
            // A new Font is built on each call, so each grid gets its own font instance. Sizes
            // must be positive, or the Font constructor throws.
            gridMain.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", cellFontSize, System.Drawing.FontStyle.Regular);
            gridMain.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Courier New", headFontSize, System.Drawing.FontStyle.Bold);

            gridMain.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            gridMain.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;


            // The header BackColor and ForeColor set above only show once header visual styles are
            // off. With them on, the current theme paints the headers instead.
            gridMain.EnableHeadersVisualStyles = false;
            gridMain.RowHeadersVisible = false;
            // RowTemplate shapes rows created afterwards, so this preset should run before rows
            // are added or bound. Rows that already exist keep their height.
            gridMain.RowTemplate.Height = 28;


            gridMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            // Selected cells use the editing colors from clsColor, so changing those values there
            // recolors the selection in every grid styled by a preset that reads them.
            gridMain.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridMain.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;

            // When the flag is false, the selection mode is not reset, so the mode the grid
            // already had (from the designer or an earlier call) stays in force.
            if (IsFullRowSelect)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }

        }

        /// <summary>
        /// Same steps as GridDesign_Marg, in the same order, except that body cells are bold as
        /// well as headers. With equal sizes, cells and headers then differ only in their
        /// backgrounds.
        /// </summary>
        internal static void GridDesign_Marg_bold(DataGridView gridMain, bool IsFullRowSelect, float cellFontSize, float headFontSize)
        {
            gridMain.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", cellFontSize, System.Drawing.FontStyle.Bold);
            gridMain.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Courier New", headFontSize, System.Drawing.FontStyle.Bold);

            gridMain.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            gridMain.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;


            gridMain.EnableHeadersVisualStyles = false;
            gridMain.RowHeadersVisible = false;
            gridMain.RowTemplate.Height = 28;


            gridMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            gridMain.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridMain.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;

            if (IsFullRowSelect)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }

        }


        /// <summary>
        /// Fixed 15.75-point Courier New preset for grids shown without headers. Unlike
        /// GridDesign_Marg, it sets no row template height, so rows keep the grid's existing
        /// template height.
        /// </summary>
        internal static void GridDesign_Marg_HideHeader(DataGridView gridMain, bool IsFullRowSelect)
        {
            gridMain.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 15.75f, System.Drawing.FontStyle.Regular);
            gridMain.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Courier New", 15.75f, System.Drawing.FontStyle.Bold);

            gridMain.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            gridMain.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMain.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;


            gridMain.EnableHeadersVisualStyles = false;
            gridMain.RowHeadersVisible = false;
            // Column headers are hidden, so the header font and colors set above only matter if
            // other code shows the headers again.
            gridMain.ColumnHeadersVisible = false;
            gridMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // No cell borders here, unlike the raised borders of the other two Courier New
            // presets, so cell edges are not drawn at all.
            gridMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            gridMain.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridMain.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;

            if (IsFullRowSelect)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }

        }


        /// <summary>
        /// Light-yellow Verdana preset in which cells, headers and the empty area behind the rows
        /// share one background, so the grid reads as a single block of color.
        /// </summary>
        internal static void GridDesign_QuestionMark(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 12.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 12.25f, System.Drawing.FontStyle.Regular);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
            grid.BackgroundColor = System.Drawing.Color.LightYellow;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            // A true flag draws a single-line outer border but leaves CellBorderStyle as it was.
            // Only the false branch also clears the cell grid lines, so a grid that should show no
            // lines at all needs false.
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }


        /// <summary>
        /// Gray preset with white text, bold 11.25-point body text and regular headers. Its columns
        /// then size themselves to fit their cell contents.
        /// </summary>
        internal static void GridDesignListView(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gray;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.Gray;
            grid.BackgroundColor = System.Drawing.Color.Gray;
            // The selection color is set on RowsDefaultCellStyle, which overrides DefaultCellStyle
            // and column styles in the cell style inheritance chain. This orange therefore wins
            // over any DefaultCellStyle selection color set later, unless a row or cell style sets
            // its own.
            grid.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            // AllCells sizes each column to its widest cell, header cell included, and resizes
            // columns again as their contents change.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }


        /// <summary>
        /// Khaki preset with 10.75-point regular cells under 10.25-point bold headers. Apart from
        /// the color, it matches GridDesign_GoodsReturnPurchaseList step for step.
        /// </summary>
        internal static void GridDesign_GoodsReturnSaleList(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.Khaki;
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            // Here both branches set only the outer border, so cell grid lines keep whatever
            // CellBorderStyle the grid already has.
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }


        /// <summary>
        /// Pale-green counterpart of GridDesign_GoodsReturnSaleList with the same fonts and border
        /// handling; only the three background colors differ. A layout change made to one preset
        /// does not reach the other.
        /// </summary>
        internal static void GridDesign_GoodsReturnPurchaseList(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.PaleGreen;
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.PaleGreen;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }


        /// <summary>
        /// Preset with Gainsboro headers on a WhiteSmoke background. Body cells keep their existing
        /// back color, columns keep fixed widths, and selection uses the clsColor editing colors.
        /// </summary>
        internal static void GridDesign_Purchase(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            // None turns off grid-wide auto-sizing, so each column keeps the width it was given in
            // the designer or in code. A column's own AutoSizeMode, if set, still overrides this.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            grid.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Bold 11.25-point Verdana preset with 26-pixel rows and a 38-pixel header band, using the
        /// light system control color for headers, cells and background.
        /// </summary>
        internal static void GridDesign_Purchase_BigFont(DataGridView grid, bool isBorder)
        {
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold);
            grid.RowTemplate.Height = 26;
            // The size mode is switched to EnableResizing before the height is written. In
            // AutoSize mode the grid sizes the header band itself, so this order keeps the 38
            // written next instead of replacing it with a computed height.
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            grid.ColumnHeadersHeight = 38;
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            grid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            grid.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Largest preset: 16-point Courier New with bold cells and regular headers, and a gray RGB
        /// (192,192,192) background on headers, cells and the empty area.
        /// </summary>
        internal static void GridDesign_Purchase_SuperBigFont(DataGridView grid, bool isBorder)
        {
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 16F, System.Drawing.FontStyle.Bold);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Courier New", 16F, System.Drawing.FontStyle.Regular);
            grid.RowTemplate.Height = 26;
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            grid.ColumnHeadersHeight = 38;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(192, 192, 192);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.BackColor = Color.FromArgb(192, 192, 192);
            grid.BackgroundColor = Color.FromArgb(192, 192, 192);

            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            // Unlike the other Purchase presets, this one auto-sizes columns, so columns grow to
            // fit the wide 16-point text.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Selection uses a fixed dark blue with white text instead of the clsColor editing
            // colors, so changes in clsColor do not reach this preset.
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 0, 128);
            grid.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
        }


        /// <summary>
        /// Verdana preset with LightBlue headers on WhiteSmoke and fixed-width columns. It sets no
        /// selection colors, so selected cells keep the grid's existing selection colors.
        /// </summary>
        internal static void GridDesign_Colord(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Same as GridDesign_Colord except that both fonts drop to 8.5 points, with headers still
        /// bold.
        /// </summary>
        internal static void GridDesign_Colord_Lowf(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Gray-header preset with white header text, 9.75-point Verdana and auto-sized columns.
        /// Body text is black on the cells' existing back color.
        /// </summary>
        internal static void GridDesign_New(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gray;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            // Only the header text is white here; cell text is black, because cells keep their own
            // back color rather than the gray of the headers.
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Same fonts and colors as GridDesign_Purchase, but columns use AllCells sizing and no
        /// selection colors are set.
        /// </summary>
        internal static void GridDesign_Purchase_FillColumn(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }


        /// <summary>
        /// Report preset that always removes the outer border and lets IsCellBorder decide whether
        /// cell grid lines are drawn. It puts 12.75-point cells under 12.25-point headers on a
        /// white background.
        /// </summary>
        internal static void GridDesignReportWithoudBorder(DataGridView grid, bool IsCellBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 12.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 12.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            // True draws a single line between cells and false draws none. Either way the outer
            // border is cleared below, so the flag never affects the frame around the grid.
            if (IsCellBorder)
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            }
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            grid.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Same as GridDesignReportWithoudBorder, but with smaller 10.75-point cells under slightly
        /// larger 11.25-point headers.
        /// </summary>
        internal static void GridDesignReportWithoudBorder_LowFont(DataGridView grid, bool IsCellBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10.75f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (IsCellBorder)
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            }
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            grid.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Same as GridDesignReportWithoudBorder with both fonts at 13.25 points. It sets no
        /// selection colors, so those stay as the grid already had them.
        /// </summary>
        internal static void GridDesignReportWithoudBorder_BigFont(DataGridView grid, bool IsCellBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 13.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 13.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (IsCellBorder)
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            }
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Big-font report layout with a Crimson header band and white header text. Body cells stay
        /// black text on the cells' existing back color over a white background.
        /// </summary>
        internal static void GridDesignDark_BigFont(DataGridView grid, bool IsCellBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 13.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 13.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Crimson;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (IsCellBorder)
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            }
            else
            {
                grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            }
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }


        /// <summary>
        /// Sets only colors and row headers: Ivory for headers, cells and the empty area. Fonts,
        /// borders, sizing and selection colors stay as they were, so it can be applied on top of
        /// another preset to recolor it.
        /// </summary>
        internal static void GridDesign_ShowOnly(DataGridView grid, bool isBorder)
        {
            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
            grid.BackgroundColor = System.Drawing.Color.Ivory;
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
        }

        /// <summary>
        /// Right-aligns one column looked up by its Name. If no column has that name, the indexer
        /// yields null and the next member access throws NullReferenceException, so call it after
        /// the columns are created.
        /// </summary>
        internal static void GridColumnAlign(DataGridView grid, string colName)
        {
            grid.Columns[colName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }


        /// <summary>
        /// Right-aligns every column whose ValueType is decimal. For example, a grid with int,
        /// decimal and string columns gets only the decimal column right-aligned. Run it after
        /// binding so the generated columns exist.
        /// </summary>
        internal static void GridColumnAutoAlign(DataGridView grid)
        {
            foreach (DataGridViewColumn clmn in grid.Columns)
            {
                // The type comparison is exact, so int, double and decimal? columns, and columns
                // whose ValueType is null, keep their current alignment.
                if (clmn.ValueType == typeof(decimal))
                {
                    clmn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }


        /// <summary>
        /// Verdana preset with a 40-pixel header band, 25-pixel rows, 12.25-point cells and
        /// 13.25-point headers. It sets no background colors, so those come from the grid's
        /// existing settings.
        /// </summary>
        internal static void GridDesign_Green(DataGridView grid, bool isBorder)
        {
            grid.ColumnHeadersHeight = 40;
            grid.RowTemplate.Height = 25;
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 12.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 13.25f, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            // DisableResizing fixes the header height against user dragging and automatic sizing
            // from this point on.
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }


        /// <summary>
        /// Compact headerless preset: 8.5-point Verdana on WhiteSmoke with column headers hidden.
        /// The bold header font set here only shows if headers are turned back on.
        /// </summary>
        internal static void GridDesign_veryLowFont(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }


        /// <summary>
        /// Same layout as GridDesign_veryLowFont, with hidden headers and fixed-width columns, but
        /// in 10-point Lucida Console. That font is monospaced, so characters line up in columns
        /// across rows.
        /// </summary>
        internal static void GridDesign_veryLowFontTrueFont(DataGridView grid, bool isBorder)
        {
            grid.DefaultCellStyle.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Regular);
            grid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Bold);

            grid.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            grid.EnableHeadersVisualStyles = false;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersVisible = false;
            if (isBorder)
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }


    }
}
