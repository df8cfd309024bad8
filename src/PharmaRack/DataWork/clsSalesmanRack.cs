/*
 * Queries the salesman assignments for one provider, joined to their account names, and tags each
 * row with the caller's firm id, whose single quotes are doubled and null turned empty so it fits
 * inside the SQL string literal.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Data;

namespace GstBilling.PharmaRack.DataWork
{
	internal class clsSalesmanRack
	{
		internal static DataTable getSalesman(string firmId)
		{
			string safeFirmId = (firmId ?? "").Replace("'", "''");
			DataTable dataTable = clsQueryClass.getDataTable("SELECT '" + safeFirmId + "' AS [FirmId],  AMS.A_NAME AS [SalesmanName], SALESMAN_ASSIGN.SALESMEN_ID AS [SalesmanCode] FROM AMS INNER JOIN SALESMAN_ASSIGN ON AMS.ID = SALESMAN_ASSIGN.SALESMEN_ID WHERE PROVIDER='" + clsThirdPartyPvder.PHARMARACK + "'");
			dataTable = clsDataTableWork.replaceDbNullToZero(dataTable);
			dataTable = clsDataTableWork.replaceDoubleInvertedComma(dataTable);
			return dataTable;
		}
	}
}
