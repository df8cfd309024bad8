/*
 * Wraps a Crystal Reports layout embedded as a resource in a strongly typed report class, and adds
 * a cache component that produces instances of it. rptSale107_Electric names its embedded .rpt
 * file and gives named, read-only access to the layout's eight sections and sixty-eight parameter
 * fields. Each one is found by a fixed position in the loaded definition, so callers can reach
 * values such as firm details, party details, tax amounts and footers by name instead of by index.
 * CachedrptSale107_Electric answers every cache question with a constant and builds a new report
 * object on each CreateReport call. Neither class has fields of its own, so any state lives in the
 * base report object.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
#region rptSale107_Electric
	/// <summary>
	/// Report type with an empty constructor that does no setup of its own. Every accessor below
	/// reads from the ReportDefinition or DataDefinition that the base ReportClass holds for the
	/// layout named by FullResourceName.
	/// </summary>
	public class rptSale107_Electric : ReportClass
	{
		// constructor
		public rptSale107_Electric()
		{
		}

		/// <summary>
		/// Short file name of the embedded layout. It matches the last segment of FullResourceName,
		/// so if the .rpt file is renamed, both strings must change together.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "rptSale107_Electric.rpt";
			}
			// Assignments are discarded, so the getter above always returns the same constant
			// whatever a caller sets.
			set
			{
				// do nothing
			}
		}
		/// <summary>
		/// Always reports true and ignores assignment, so this value is fixed for the report type
		/// and cannot be changed per instance.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{

			}
		}
		public override string FullResourceName
		{
			get
			{
				// Namespace-qualified name under which the .rpt is embedded: GstBilling.Rpt.Entry
				// followed by the file name. If the folder or namespace of the resource changes,
				// this string has to follow it or the layout will not be located.
				return "GstBilling.Rpt.Entry.rptSale107_Electric.rpt";
			}
			// Like the ResourceName setter, this discards the value, so the name cannot be
			// redirected at run time.
			set
			{
				// do nothing
			}
		}


		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Sections are fetched by position in the layout, not by name, so slot 0 is
				// whatever section the .rpt lists first. Reordering, adding or removing sections
				// in the layout shifts every index below, and these properties then return a
				// different section without any compile-time warning.
				return ReportDefinition.Sections[0];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection8
		{
			get
			{
				// The number in a property's name does not follow its position. PageHeaderSection8
				// is slot 1 while PageHeaderSection1 is slot 2, so go by the index, not the name,
				// when editing.
				return ReportDefinition.Sections[1];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		// Section Report Object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
		{
			get
			{
				// Slot 7 is the last of the eight sections exposed here (0 through 7). A section
				// the layout adds after it gets no typed accessor unless a property is added for
				// index 8.
				return ReportDefinition.Sections[7];
			}
		}
		
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_TaxInvoice
		{
			get
			{
				// Parameters are also read by position, from DataDefinition.ParameterFields,
				// starting at slot 0 here and ending at slot 67. Each property has only a getter,
				// so the accessor cannot replace the parameter itself. Values have to be applied
				// through the returned object.
				return DataDefinition.ParameterFields[0];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmName
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmAdr
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmDlNo
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmMobile
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmGstin
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_billNo
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_billDate
		{
			get
			{
				return DataDefinition.ParameterFields[7];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmEmail
		{
			get
			{
				return DataDefinition.ParameterFields[8];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyName
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyAdr
		{
			get
			{
				return DataDefinition.ParameterFields[10];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyCity
		{
			get
			{
				return DataDefinition.ParameterFields[11];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyMobile
		{
			get
			{
				return DataDefinition.ParameterFields[12];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyState
		{
			get
			{
				return DataDefinition.ParameterFields[13];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_IsIgst
		{
			get
			{
				// Slot 14 falls between the party block (9 to 13) and the tax-field block that
				// starts at 15. The exposed order is the layout's own order, not an alphabetical
				// or grouped one, so check the index rather than assume a neighbour.
				return DataDefinition.ParameterFields[14];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_SGSTAM0
		{
			get
			{
				// Slots 15 through 35 hold the F_ tax fields. F_SGSTAM0 is at 15, F_TCSG5 to
				// F_TCSG28 at 16 to 19 and F_IGSTAM5 to F_IGSTAM28 at 20 to 23. CGST and SGST
				// pairs then interleave from 24 to 31, and F_IGST5 to F_IGST28 take 32 to 35.
				return DataDefinition.ParameterFields[15];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG5
		{
			get
			{
				return DataDefinition.ParameterFields[16];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG12
		{
			get
			{
				return DataDefinition.ParameterFields[17];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG18
		{
			get
			{
				return DataDefinition.ParameterFields[18];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_TCSG28
		{
			get
			{
				return DataDefinition.ParameterFields[19];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM5
		{
			get
			{
				return DataDefinition.ParameterFields[20];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM12
		{
			get
			{
				return DataDefinition.ParameterFields[21];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM18
		{
			get
			{
				return DataDefinition.ParameterFields[22];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGSTAM28
		{
			get
			{
				return DataDefinition.ParameterFields[23];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_CGST5
		{
			get
			{
				// The pairs alternate, so for rate 12, F_CGST12 is slot 26 and F_SGST12 is slot
				// 27. Inserting one parameter earlier in the layout would misalign both halves of
				// every later pair at once.
				return DataDefinition.ParameterFields[24];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_SGST5
		{
			get
			{
				return DataDefinition.ParameterFields[25];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_CGST12
		{
			get
			{
				return DataDefinition.ParameterFields[26];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_SGST12
		{
			get
			{
				return DataDefinition.ParameterFields[27];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_CGST18
		{
			get
			{
				return DataDefinition.ParameterFields[28];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_SGST18
		{
			get
			{
				return DataDefinition.ParameterFields[29];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_CGST28
		{
			get
			{
				return DataDefinition.ParameterFields[30];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_SGST28
		{
			get
			{
				return DataDefinition.ParameterFields[31];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGST5
		{
			get
			{
				return DataDefinition.ParameterFields[32];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGST12
		{
			get
			{
				return DataDefinition.ParameterFields[33];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGST18
		{
			get
			{
				return DataDefinition.ParameterFields[34];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_IGST28
		{
			get
			{
				return DataDefinition.ParameterFields[35];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_BIL_TOT_AM
		{
			get
			{
				// BIL_TOT_AM at 36 and AmtInWord at 37 are independent parameters. Nothing here
				// derives the words from the amount, so the caller must supply both consistently.
				return DataDefinition.ParameterFields[36];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_AmtInWord
		{
			get
			{
				return DataDefinition.ParameterFields[37];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmJurid
		{
			get
			{
				return DataDefinition.ParameterFields[38];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_firmBankDetail
		{
			get
			{
				// firmBankDetail (39) and BNK_DET (53) are distinct slots, so setting one leaves
				// the other unchanged.
				return DataDefinition.ParameterFields[39];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_stokiest1
		{
			get
			{
				return DataDefinition.ParameterFields[40];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_stokiest2
		{
			get
			{
				return DataDefinition.ParameterFields[41];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_IsLastPage
		{
			get
			{
				// IsLastPage at 42 is an ordinary parameter. This class does not work it out from
				// page counts, so its value is whatever the caller sets.
				return DataDefinition.ParameterFields[42];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CACR
		{
			get
			{
				return DataDefinition.ParameterFields[43];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_F_ROUND
		{
			get
			{
				return DataDefinition.ParameterFields[44];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_1
		{
			get
			{
				return DataDefinition.ParameterFields[45];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_2
		{
			get
			{
				return DataDefinition.ParameterFields[46];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_3
		{
			get
			{
				return DataDefinition.ParameterFields[47];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_4
		{
			get
			{
				return DataDefinition.ParameterFields[48];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_partyGstin
		{
			get
			{
				// partyGstin sits at 49, between FOOTER_4 (48) and FOOTER_5 (50), so the footer
				// parameters are not contiguous. FOOTER_1 to FOOTER_4 occupy 45 to 48 and FOOTER_5
				// to FOOTER_7 occupy 50 to 52.
				return DataDefinition.ParameterFields[49];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_5
		{
			get
			{
				return DataDefinition.ParameterFields[50];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_6
		{
			get
			{
				return DataDefinition.ParameterFields[51];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FOOTER_7
		{
			get
			{
				return DataDefinition.ParameterFields[52];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_BNK_DET
		{
			get
			{
				return DataDefinition.ParameterFields[53];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_ITEM_COUNT
		{
			get
			{
				return DataDefinition.ParameterFields[54];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_shipPartyName
		{
			get
			{
				// The ship-to block occupies slots 55 to 58. It is separate from the party block
				// at 9 to 13 and from partyGstin at 49, so ship-to values must be set on their own
				// even when they repeat the party's.
				return DataDefinition.ParameterFields[55];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_shipAdr
		{
			get
			{
				return DataDefinition.ParameterFields[56];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_shipMobile
		{
			get
			{
				return DataDefinition.ParameterFields[57];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_shipGstin
		{
			get
			{
				return DataDefinition.ParameterFields[58];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_totCgst
		{
			get
			{
				// totCgst, totSgst and totIgst at 59 to 61 are separate from the per-rate fields
				// at 24 to 35. This class does not add them up, so the totals shown are exactly
				// what the caller passes.
				return DataDefinition.ParameterFields[59];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_totSgst
		{
			get
			{
				return DataDefinition.ParameterFields[60];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_totIgst
		{
			get
			{
				return DataDefinition.ParameterFields[61];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_transportName
		{
			get
			{
				return DataDefinition.ParameterFields[62];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_packSummry
		{
			get
			{
				return DataDefinition.ParameterFields[63];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_copyOfInv
		{
			get
			{
				return DataDefinition.ParameterFields[64];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_billYear
		{
			get
			{
				return DataDefinition.ParameterFields[65];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_leterAndKg
		{
			get
			{
				return DataDefinition.ParameterFields[66];
			}
		}
		// Parameter Report Objects
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_vehicalNumber
		{
			get
			{
				// Slot 67 is the last parameter exposed, which makes sixty-eight in all. The
				// layout must define at least that many parameter fields in this order for every
				// accessor to reach the intended one.
				return DataDefinition.ParameterFields[67];
			}
		}
	}

#endregion

#region Cached Report
	/// <summary>
	/// The toolbox icon is the report.bmp resource looked up in the assembly that defines
	/// ExportOptions, not in this assembly.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrptSale107_Electric : Component, ICachedReport
	{
		/// <summary>
		/// Holds no fields. Each answer it gives the cache is either a constant or a newly built
		/// report.
		/// </summary>
		public CachedrptSale107_Electric()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Always returns true, and the setter below ignores assignment, so this component
			// always declares its reports cacheable.
			get
			{
				return true;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Always false, with assignments discarded, so database logon information is
				// declared as not shared between cached instances of this report.
				return false;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				// Uses the library's default timeout constant. The empty setter means a caller
				// cannot lengthen or shorten it for this component.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Builds a new rptSale107_Electric on every call. Nothing is kept between calls here, so
		/// any reuse of report objects is up to the cache that calls this method.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			rptSale107_Electric rpt = new rptSale107_Electric();
			// Copies this component's Site onto the new report so both share the same container.
			// If this component has not been sited, the copied value is null.
			rpt.Site = this.Site;
			return rpt;
		}
		/// <summary>
		/// Ignores the request and always returns null, so the key never varies with the request
		/// context.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
#endregion
}
