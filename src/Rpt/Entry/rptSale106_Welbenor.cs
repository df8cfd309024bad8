/*
 * Binds a Crystal Reports invoice layout, embedded under a fixed resource name, to a typed class
 * whose properties fetch report sections and parameter fields by their position in that layout.
 * Callers get an instance, either directly or through the companion cached component's
 * CreateReport, then fill the parameter fields before the engine renders the page. Every accessor
 * relies on the layout keeping the same order of sections and parameters, so reordering or
 * inserting entries in the designer shifts which object each property returns. None of the
 * accessors hold state of their own; each call reads the live definition collections of the base
 * report.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Derives from ReportClass, so the base engine supplies ReportDefinition, DataDefinition and
    /// loading; this class only adds the fixed resource names and positional shortcuts into the
    /// loaded definition.
    /// </summary>
    public class rptSale106_Welbenor : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
      /// <summary>
      /// Does no work itself; the layout comes from the base class through the resource properties
      /// below, so constructing an instance costs nothing until the definitions are read.
      /// </summary>
      public rptSale106_Welbenor() { }

      /// <summary>
      /// The getter always returns the same file name and the setter discards whatever is assigned,
      /// so code that tries to point this class at another layout has no effect.
      /// </summary>
      public override string ResourceName
      {
        get { return "rptSale106_Welbenor.rpt"; }
        set { /* Do nothing*/ }
      }

      /// <summary>
      /// Fixed at true; the empty setter means assignments from designers or callers are silently
      /// dropped.
      /// </summary>
      public override bool NewGenerator
      {
        get { return true; }
        set { /* Do nothing*/ }
      }

      /// <summary>
      /// Namespace-qualified manifest name of the embedded layout; it has to match the namespace
      /// and file name the project embeds, so renaming or moving the file without changing this
      /// string leaves the engine unable to find the layout. Like the other overrides, assignments
      /// are ignored.
      /// </summary>
      public override string FullResourceName
      {
        get { return "GstBilling.Rpt.Entry.rptSale106_Welbenor.rpt"; }
        set { /* Do nothing*/ }
      }

      /// <summary>
      /// Section accessors index ReportDefinition.Sections positionally from 0 to 7.
      /// Browsable(false) and the Hidden serialization attribute keep them out of the property grid
      /// and out of designer-generated code, so they are read-only conveniences and never
      /// persisted.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return ReportDefinition.Sections[0]; } }

      /// <summary>
      /// Sits at index 1 even though its name ends in 8, so names say nothing about order; only the
      /// index decides which section comes back.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection8 { get { return ReportDefinition.Sections[1]; } }

      /// <summary>
      /// Index 2; a second page header band following the one at index 1.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 { get { return ReportDefinition.Sections[2]; } }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 { get { return ReportDefinition.Sections[3]; } }

      /// <summary>
      /// Indexes 4, 5 and 6 are plain numbered sections between the headers and the page footer;
      /// which band each one is depends entirely on the layout's order.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return ReportDefinition.Sections[4]; } }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return ReportDefinition.Sections[5]; } }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return ReportDefinition.Sections[6]; } }

      /// <summary>
      /// Highest section index used is 7, so the layout is assumed to hold at least eight sections.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 { get { return ReportDefinition.Sections[7]; } }

      /// <summary>
      /// Parameter accessors read DataDefinition.ParameterFields by position, covering indexes 0 to
      /// 69, seventy fields in all. Each returns the engine's IParameterField, through which a
      /// caller sets the value the layout shows; the property itself stores nothing.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_TaxInvoice { get { return DataDefinition.ParameterFields[0]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmName { get { return DataDefinition.ParameterFields[1]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmAdr { get { return DataDefinition.ParameterFields[2]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmDlNo { get { return DataDefinition.ParameterFields[3]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmMobile { get { return DataDefinition.ParameterFields[4]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmGstin { get { return DataDefinition.ParameterFields[5]; } }
			/// <summary>
			/// billNo and billDate sit at 6 and 7, with firmEmail at 8 after them, so the firm
			/// block (1 to 5, then 8) is not one unbroken run of indexes.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_billNo { get { return DataDefinition.ParameterFields[6]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_billDate { get { return DataDefinition.ParameterFields[7]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmEmail { get { return DataDefinition.ParameterFields[8]; } }
			/// <summary>
			/// Party fields occupy 9 to 13; partyGstin is far away at 49, so code filling party
			/// details by index range must handle it separately.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyName { get { return DataDefinition.ParameterFields[9]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyAdr { get { return DataDefinition.ParameterFields[10]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyCity { get { return DataDefinition.ParameterFields[11]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyMobile { get { return DataDefinition.ParameterFields[12]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyState { get { return DataDefinition.ParameterFields[13]; } }
			/// <summary>
			/// Index 14; any show or hide logic in the layout keyed on this value is unaffected by
			/// this class, which only exposes the field.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_IsIgst { get { return DataDefinition.ParameterFields[14]; } }
			/// <summary>
			/// Index 15 stands alone before the TCSG group; F_TCSG5, 12, 18 and 28 follow at 16 to
			/// 19, one per rate suffix.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_SGSTAM0 { get { return DataDefinition.ParameterFields[15]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG5 { get { return DataDefinition.ParameterFields[16]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG12 { get { return DataDefinition.ParameterFields[17]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG18 { get { return DataDefinition.ParameterFields[18]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG28 { get { return DataDefinition.ParameterFields[19]; } }
			/// <summary>
			/// IGSTAM fields for suffixes 5, 12, 18 and 28 take 20 to 23, in the same suffix order
			/// as the TCSG group.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM5 { get { return DataDefinition.ParameterFields[20]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM12 { get { return DataDefinition.ParameterFields[21]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM18 { get { return DataDefinition.ParameterFields[22]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM28 { get { return DataDefinition.ParameterFields[23]; } }
			/// <summary>
			/// CGST and SGST alternate by suffix: 5 at 24 and 25, 12 at 26 and 27, 18 at 28 and 29,
			/// 28 at 30 and 31. A loop stepping two at a time from 24 yields each CGST field, and
			/// the SGST partner is always the next index.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_CGST5 { get { return DataDefinition.ParameterFields[24]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_SGST5 { get { return DataDefinition.ParameterFields[25]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_CGST12 { get { return DataDefinition.ParameterFields[26]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_SGST12 { get { return DataDefinition.ParameterFields[27]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_CGST18 { get { return DataDefinition.ParameterFields[28]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_SGST18 { get { return DataDefinition.ParameterFields[29]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_CGST28 { get { return DataDefinition.ParameterFields[30]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_SGST28 { get { return DataDefinition.ParameterFields[31]; } }
			/// <summary>
			/// IGST for the four suffixes fills 32 to 35, again ordered 5, 12, 18, 28.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGST5 { get { return DataDefinition.ParameterFields[32]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGST12 { get { return DataDefinition.ParameterFields[33]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGST18 { get { return DataDefinition.ParameterFields[34]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_IGST28 { get { return DataDefinition.ParameterFields[35]; } }
			/// <summary>
			/// BIL_TOT_AM at 36 and AmtInWord at 37 are separate fields, so the figure and its
			/// wording are filled independently and nothing here keeps them in agreement.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_BIL_TOT_AM { get { return DataDefinition.ParameterFields[36]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_AmtInWord { get { return DataDefinition.ParameterFields[37]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmJurid { get { return DataDefinition.ParameterFields[38]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_firmBankDetail { get { return DataDefinition.ParameterFields[39]; } }
			/// <summary>
			/// stokiest1 and stokiest2 at 40 and 41 keep the field names exactly as spelled in the
			/// layout; the accessor name must match that layout entry to be meaningful.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_stokiest1 { get { return DataDefinition.ParameterFields[40]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_stokiest2 { get { return DataDefinition.ParameterFields[41]; } }
			/// <summary>
			/// Index 42; per-page decisions in the layout depend on the caller setting this field
			/// for each render.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_IsLastPage { get { return DataDefinition.ParameterFields[42]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_CACR { get { return DataDefinition.ParameterFields[43]; } }
			/// <summary>
			/// CACR at 43 and F_ROUND at 44 precede the first footer field.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_F_ROUND { get { return DataDefinition.ParameterFields[44]; } }
			/// <summary>
			/// FOOTER_1 to FOOTER_4 take 45 to 48, partyGstin takes 49, and FOOTER_5 to FOOTER_7
			/// take 50 to 52. A loop over 45 through 52 treating all as footers would write footer
			/// text into partyGstin.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_1 { get { return DataDefinition.ParameterFields[45]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_2 { get { return DataDefinition.ParameterFields[46]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_3 { get { return DataDefinition.ParameterFields[47]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_4 { get { return DataDefinition.ParameterFields[48]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_partyGstin { get { return DataDefinition.ParameterFields[49]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_5 { get { return DataDefinition.ParameterFields[50]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_6 { get { return DataDefinition.ParameterFields[51]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_7 { get { return DataDefinition.ParameterFields[52]; } }
			/// <summary>
			/// BNK_DET at 53 is a separate field from firmBankDetail at 39; both exist in the
			/// layout and each must be set on its own.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_BNK_DET { get { return DataDefinition.ParameterFields[53]; } }
			/// <summary>
			/// Index 54; the value comes from the caller and is not checked against any detail rows
			/// here.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_ITEM_COUNT { get { return DataDefinition.ParameterFields[54]; } }
			/// <summary>
			/// Shipping block runs 55 to 58: name, address, mobile, GSTIN.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_shipPartyName { get { return DataDefinition.ParameterFields[55]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_shipAdr { get { return DataDefinition.ParameterFields[56]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_shipMobile { get { return DataDefinition.ParameterFields[57]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_shipGstin { get { return DataDefinition.ParameterFields[58]; } }
			/// <summary>
			/// totCgst, totSgst and totIgst at 59 to 61 are supplied as given; this class does not
			/// sum the per-rate fields above into them.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_totCgst { get { return DataDefinition.ParameterFields[59]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_totSgst { get { return DataDefinition.ParameterFields[60]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_totIgst { get { return DataDefinition.ParameterFields[61]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_transportName { get { return DataDefinition.ParameterFields[62]; } }
			/// <summary>
			/// packSummry and copyOfInv at 63 and 64; the names keep the layout's spelling.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_packSummry { get { return DataDefinition.ParameterFields[63]; } }
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public CrystalDecisions.Shared.IParameterField Parameter_copyOfInv { get { return DataDefinition.ParameterFields[64]; } }
			/// <summary>
			/// billYear at 65 and billDate at 7 are distinct fields, so a caller changing the date
			/// must set both to keep them consistent.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_billYear { get { return DataDefinition.ParameterFields[65]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_leterAndKg { get { return DataDefinition.ParameterFields[66]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_vehicalNumber { get { return DataDefinition.ParameterFields[67]; } }
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_dueDate { get { return DataDefinition.ParameterFields[68]; } }
			/// <summary>
			/// otherId at 69 is the final parameter; a layout with fewer than seventy parameters
			/// cannot serve every accessor here.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.Shared.IParameterField Parameter_otherId { get { return DataDefinition.ParameterFields[69]; } }
		}
}
namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Component wrapper implementing ICachedReport, through which Crystal's caching layer asks for
    /// report instances instead of constructing the report class directly. The toolbox bitmap
    /// attribute takes report.bmp from the assembly holding ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
		public class CachedrptSale106_Welbenor : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
		{
			/// <summary>
			/// Empty constructor; all behaviour lives in the fixed property values and the factory
			/// method.
			/// </summary>
			public CachedrptSale106_Welbenor()
			{
			}

			/// <summary>
			/// Always reports true, so the caching layer is allowed to cache instances; the setter
			/// discards assignments.
			/// </summary>
			[Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool IsCacheable
			{
				get
				{	return true;}
				set
				{ }
			}
			/// <summary>
			/// Fixed at false, so each cached report is not marked to share database logon details;
			/// assignments are ignored.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	[Browsable(false)]
      public virtual bool ShareDBLogonInfo
			{
				get
				{	return false;}
				set
				{ }
			}
			
			/// <summary>
			/// Returns the library's default timeout constant; the setter does nothing, so no
			/// custom timeout can be configured through this property.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual TimeSpan CacheTimeOut
			{
				get
				{	return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;}
				set
				{ }
			}

		    /// <summary>
		    /// Builds a new report instance on every call and copies this component's Site onto it,
		    /// so the report sits in the same designer or container context as the component. The
		    /// result is returned as the base ReportDocument type.
		    /// </summary>
		    public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
			{
				rptSale106_Welbenor rptH = new rptSale106_Welbenor();
				rptH.Site = this.Site;
				return rptH;
			}

		    /// <summary>
		    /// Returns null for every request without reading the request argument, so no
		    /// request-specific key is supplied and the caching layer applies its own default
		    /// keying.
		    /// </summary>
		    public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		    {
		    	string key = null;
		    	return key;
		    }
		}
}
