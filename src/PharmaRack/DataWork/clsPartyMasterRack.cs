/*
 * Builds the party list sent to the PharmaRack provider from the AMS accounts that sit under the
 * sundry debtor ledger. Each row starts with fixed placeholder columns. Accounts that appear in
 * the provider's lock table get Locked set to "1". Salesman code and name come from the provider's
 * salesman assignments. The table then passes through clsDataTableWork's replaceDbNullToZero and
 * replaceDoubleInvertedComma before it is returned.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
namespace GstBilling.PharmaRack.DataWork
{
    using System.Data;
    class clsPartyMasterRack
    {
		internal static DataTable getPartyList(string FIRM_ID)
		{
			// Single quotes are doubled so the firm id can sit inside the SQL string literal.
			string firmId = FIRM_ID == null ? null : FIRM_ID.Replace("'", "''");
			// Locked starts as '0' and the salesman columns as the text 'null'; the loops below
			// overwrite them for matching parties.
			DataTable dataTable = clsQueryClass.getDataTable("SELECT '" + firmId + "' AS [FirmId],A_NAME AS [PartyName],ID AS [PartyCode],A_ADR AS [Address1],'' AS [Address2],A_AREA AS [Area],A_CITY AS [city],A_PIN AS [Pincode],A_PH_OFF AS [Telephone],A_MOBILE AS [MobileNumber],A_EMAIL AS [email],'' AS [CSTNumber],A_GSTIN AS [GSTNumber],A_DL_NO+','+A_DL_NO2 AS [LicenseNumber],'Retailer' AS [Category],'0' AS [Locked],'null' AS [SalesmanName],'null' AS [SalesmanCode],'A' AS [Group]  FROM AMS WHERE BAL_ID='" + clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC) + "'");
			DataTable allAMS_LCKbyProvider = new AMS_LCK
			{
				PROVIDER = clsThirdPartyPvder.PHARMARACK
			}.SelectAllAMS_LCKbyProvider();
			DataRow dataRow;
			for (int i = 0; i < allAMS_LCKbyProvider.Rows.Count; i++)
			{
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					if (allAMS_LCKbyProvider.Rows[i]["AMS_ID"].ToString() == dataTable.Rows[j]["PartyCode"].ToString())
					{
						dataRow = dataTable.Rows[j];
						dataRow["Locked"] = "1";
						break;
					}
				}
			}
			DataTable assignListByProviderMoreDetails = new SALESMAN_ASSIGN
			{
				PROVIDER = clsThirdPartyPvder.PHARMARACK
			}.getAssignListByProviderMoreDetails();
			// Setting the columns writable with these length limits lets real salesman values
			// replace the placeholders; a longer value throws on assignment.
			dataTable.Columns["SalesmanName"].ReadOnly = false;
			dataTable.Columns["SalesmanCode"].ReadOnly = false;
			dataTable.Columns["SalesmanName"].MaxLength = 200;
			dataTable.Columns["SalesmanCode"].MaxLength = 7;
			for (int k = 0; k < assignListByProviderMoreDetails.Rows.Count; k++)
			{
				DataRow assignRow = assignListByProviderMoreDetails.Rows[k];
				for (int l = 0; l < dataTable.Rows.Count; l++)
				{
					// When a party has several assignments, each later one overwrites the earlier
					// one, so the last assignment wins.
					if (assignRow["AMS_ID"].ToString() == dataTable.Rows[l]["PartyCode"].ToString())
					{
						dataRow = dataTable.Rows[l];
						dataRow["SalesmanCode"] = assignRow["SALESMEN_ID"].ToString();
						dataRow["SalesmanName"] = assignRow["SALESMAN"].ToString();
						break;
					}
				}
			}
			dataTable = clsDataTableWork.replaceDbNullToZero(dataTable);
			dataTable = clsDataTableWork.replaceDoubleInvertedComma(dataTable);
			return dataTable;
		}
	}
}
