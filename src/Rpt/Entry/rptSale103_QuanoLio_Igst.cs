/*
 * Binds a Crystal Reports layout embedded as a resource to typed accessors, so calling code can
 * reach its sections and parameters by name instead of by position. The base ReportClass finds the
 * layout through the two resource name properties, and the cached wrapper's CreateReport
 * constructs this class. Each section and parameter property looks up a fixed index in
 * ReportDefinition.Sections or DataDefinition.ParameterFields on every call and caches nothing.
 * The accessors therefore stay correct only while those indexes match the order stored in the
 * embedded layout.
 */
namespace GstBilling.Rpt.Entry {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Adds no state of its own: loading and rendering come from ReportClass, and this type
    /// contributes only fixed resource names and positional lookups.
    /// </summary>
    public class rptSale103_QuanoLio_Igst : ReportClass {
        
        // Methods
        public rptSale103_QuanoLio_Igst() {
        }
        
        // Properties
        public override string FullResourceName { get { return "GstBilling.Rpt.Entry.rptSale103_QuanoLio_Igst.rpt"; } set { } }
        /// <summary>
        /// Fixed at true; the empty setter discards any assignment.
        /// </summary>
        public override bool NewGenerator { get { return true; } set { } }
        /// <summary>
        /// Sections are looked up by position, and the positions do not follow the names: Section1
        /// is 0, PageHeaderSection8 is 1, PageHeaderSection1 is 2, PageHeaderSection3 is 3,
        /// Section3 to Section5 are 4 to 6 and PageFooterSection1 is 7, the last of the eight
        /// indexes used.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 { get { return this.ReportDefinition.Sections[7]; } }
        /// <summary>
        /// Adding or removing a section ahead of index 2 in the layout makes this return a
        /// different section with no error.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 { get { return this.ReportDefinition.Sections[2]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3 { get { return this.ReportDefinition.Sections[3]; } }
        /// <summary>
        /// Named 8 but stored at index 1, directly after Section1, so the suffix gives no hint of
        /// its position.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection8 { get { return this.ReportDefinition.Sections[1]; } }
        /// <summary>
        /// Pairs with FullResourceName, the namespace-qualified name of the same embedded .rpt.
        /// Renaming or moving the .rpt file means changing both strings, because both setters
        /// ignore assignments.
        /// </summary>
        public override string ResourceName { get { return "rptSale103_QuanoLio_Igst.rpt"; } set { } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return this.ReportDefinition.Sections[0]; } }
        /// <summary>
        /// Section3, Section4 and Section5 occupy the consecutive indexes 4, 5 and 6, between the
        /// page headers and the page footer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return this.ReportDefinition.Sections[4]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return this.ReportDefinition.Sections[5]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return this.ReportDefinition.Sections[6]; } }
        /// <summary>
        /// Across all parameter accessors, each index from 0 through 66 is used exactly once, so
        /// they assume the layout defines its 67 parameters in that order. Properties are not
        /// listed by index: AmtInWord is 37, while billNo and billDate are 6 and 7.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AmtInWord { get { return this.DataDefinition.ParameterFields[37]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_billDate { get { return this.DataDefinition.ParameterFields[7]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_billNo { get { return this.DataDefinition.ParameterFields[6]; } }
        /// <summary>
        /// billYear sits near the end at 65, far from billNo and billDate at 6 and 7, so the bill
        /// parameters are not contiguous.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_billYear { get { return this.DataDefinition.ParameterFields[65]; } }
        /// <summary>
        /// BIL_TOT_AM at 36 and AmtInWord at 37 are adjacent in the layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BIL_TOT_AM { get { return this.DataDefinition.ParameterFields[36]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BNK_DET { get { return this.DataDefinition.ParameterFields[53]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CACR { get { return this.DataDefinition.ParameterFields[43]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_copyOfInv { get { return this.DataDefinition.ParameterFields[64]; } }
        /// <summary>
        /// The CGST and SGST parameters alternate from 24 to 31: CGST5 is 24, SGST5 is 25, CGST12
        /// is 26, SGST12 is 27, and so on up to SGST28 at 31. Each suffix's pair is therefore
        /// adjacent.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_CGST12 { get { return this.DataDefinition.ParameterFields[26]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_CGST18 { get { return this.DataDefinition.ParameterFields[28]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_CGST28 { get { return this.DataDefinition.ParameterFields[30]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_CGST5 { get { return this.DataDefinition.ParameterFields[24]; } }
        /// <summary>
        /// F_IGST5, 12, 18 and 28 take the consecutive indexes 32 to 35 in ascending suffix order,
        /// unlike the order they are listed here.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGST12 { get { return this.DataDefinition.ParameterFields[33]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGST18 { get { return this.DataDefinition.ParameterFields[34]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGST28 { get { return this.DataDefinition.ParameterFields[35]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGST5 { get { return this.DataDefinition.ParameterFields[32]; } }
        /// <summary>
        /// F_SGSTAM0 is the only parameter with a 0 suffix. Its index 15 lies directly before the
        /// F_TCSG block at 16 to 19, not near the F_IGSTAM entries it is listed with.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_SGSTAM0 { get { return this.DataDefinition.ParameterFields[15]; } }
        /// <summary>
        /// F_IGSTAM5, 12, 18 and 28 occupy 20 to 23, straight after the F_TCSG block, in the same
        /// 5, 12, 18, 28 suffix order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGSTAM12 { get { return this.DataDefinition.ParameterFields[21]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGSTAM18 { get { return this.DataDefinition.ParameterFields[22]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGSTAM28 { get { return this.DataDefinition.ParameterFields[23]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_IGSTAM5 { get { return this.DataDefinition.ParameterFields[20]; } }
        /// <summary>
        /// Index 44 sits between CACR at 43 and FOOTER_1 at 45.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_ROUND { get { return this.DataDefinition.ParameterFields[44]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_SGST12 { get { return this.DataDefinition.ParameterFields[27]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_SGST18 { get { return this.DataDefinition.ParameterFields[29]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_SGST28 { get { return this.DataDefinition.ParameterFields[31]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_SGST5 { get { return this.DataDefinition.ParameterFields[25]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_TCSG12 { get { return this.DataDefinition.ParameterFields[17]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_TCSG18 { get { return this.DataDefinition.ParameterFields[18]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_TCSG28 { get { return this.DataDefinition.ParameterFields[19]; } }
        /// <summary>
        /// F_TCSG5 at 16 opens its block even though it is listed last of the four.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_F_TCSG5 { get { return this.DataDefinition.ParameterFields[16]; } }
        /// <summary>
        /// Firm details take 1 to 5 and 8: name 1, address 2, DlNo 3, mobile 4, GSTIN 5 and email
        /// 8, with billNo and billDate at 6 and 7 splitting them. Jurisdiction and bank detail come
        /// much later, at 38 and 39.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmAdr { get { return this.DataDefinition.ParameterFields[2]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmBankDetail { get { return this.DataDefinition.ParameterFields[39]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmDlNo { get { return this.DataDefinition.ParameterFields[3]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmEmail { get { return this.DataDefinition.ParameterFields[8]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmGstin { get { return this.DataDefinition.ParameterFields[5]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmJurid { get { return this.DataDefinition.ParameterFields[38]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmMobile { get { return this.DataDefinition.ParameterFields[4]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_firmName { get { return this.DataDefinition.ParameterFields[1]; } }
        /// <summary>
        /// FOOTER_1 to FOOTER_4 are 45 to 48, but FOOTER_5 to FOOTER_7 are 50 to 52 because
        /// partyGstin holds 49. No single offset maps a footer number to its index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_1 { get { return this.DataDefinition.ParameterFields[45]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_2 { get { return this.DataDefinition.ParameterFields[46]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_3 { get { return this.DataDefinition.ParameterFields[47]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_4 { get { return this.DataDefinition.ParameterFields[48]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_5 { get { return this.DataDefinition.ParameterFields[50]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_6 { get { return this.DataDefinition.ParameterFields[51]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FOOTER_7 { get { return this.DataDefinition.ParameterFields[52]; } }
        /// <summary>
        /// IsIgst at 14 follows the party block at 9 to 13 and comes just before F_SGSTAM0 at 15.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IsIgst { get { return this.DataDefinition.ParameterFields[14]; } }
        /// <summary>
        /// IsLastPage at 42 follows stokiest1 and stokiest2 at 40 and 41.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IsLastPage { get { return this.DataDefinition.ParameterFields[42]; } }
        /// <summary>
        /// ITEM_COUNT at 54 sits between BNK_DET at 53 and the shipping block starting at 55.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ITEM_COUNT { get { return this.DataDefinition.ParameterFields[54]; } }
        /// <summary>
        /// Index 66 is the highest used, so a layout with fewer than 67 parameters cannot resolve
        /// this accessor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_leterAndKg { get { return this.DataDefinition.ParameterFields[66]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_packSummry { get { return this.DataDefinition.ParameterFields[63]; } }
        /// <summary>
        /// Party details fill 9 to 13: name 9, address 10, city 11, mobile 12 and state 13.
        /// partyGstin, however, is at 49, far from the rest.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyAdr { get { return this.DataDefinition.ParameterFields[10]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyCity { get { return this.DataDefinition.ParameterFields[11]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyGstin { get { return this.DataDefinition.ParameterFields[49]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyMobile { get { return this.DataDefinition.ParameterFields[12]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyName { get { return this.DataDefinition.ParameterFields[9]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_partyState { get { return this.DataDefinition.ParameterFields[13]; } }
        /// <summary>
        /// Shipping details run from 55 to 58 in the order party name, address, mobile, GSTIN,
        /// which differs from the order these properties are listed here.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_shipAdr { get { return this.DataDefinition.ParameterFields[56]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_shipGstin { get { return this.DataDefinition.ParameterFields[58]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_shipMobile { get { return this.DataDefinition.ParameterFields[57]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_shipPartyName { get { return this.DataDefinition.ParameterFields[55]; } }
        /// <summary>
        /// stokiest1 and stokiest2 are adjacent at 40 and 41.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_stokiest1 { get { return this.DataDefinition.ParameterFields[40]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_stokiest2 { get { return this.DataDefinition.ParameterFields[41]; } }
        /// <summary>
        /// Index 0 is the first parameter in the layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TaxInvoice { get { return this.DataDefinition.ParameterFields[0]; } }
        /// <summary>
        /// Totals run CGST 59, SGST 60, IGST 61. totIgst is listed before totSgst, but its index
        /// comes after it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_totCgst { get { return this.DataDefinition.ParameterFields[59]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_totIgst { get { return this.DataDefinition.ParameterFields[61]; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_totSgst { get { return this.DataDefinition.ParameterFields[60]; } }
        /// <summary>
        /// Index 62 follows the totals and precedes packSummry at 63, copyOfInv at 64, billYear at
        /// 65 and leterAndKg at 66, which close the list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_transportName { get { return this.DataDefinition.ParameterFields[62]; } }
    }
}
