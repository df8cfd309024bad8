/*
 * Builds the invoice line table for the Pharmarack upload. It picks a firm code from the firm id
 * and forces a yyyy-MM-dd short date culture. It then reads SPT line rows joined to their SBT bill
 * rows for that firm and normalises the Free column before two clsDataTableWork passes. The
 * culture change stays in place on the thread and on Application after the call returns.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace GstBilling.PharmaRack.DataWork
{
    class clsInvoiceDetailRack
    {

        internal static DataTable getDetails(string firmId)
        {
            // Firm id "2" selects the 'G' rows; every other value, null included, selects 'F'.
            char FirmType = 'F';
            if (firmId == "2") FirmType = 'G';

            // Quotes are doubled because the id is pasted into the SQL as a literal column value;
            // a null id becomes an empty string.
            string safeFirmId = (firmId ?? "").Replace("'", "''");

            CultureInfo Us_Culture = new CultureInfo("en-GB");
            DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
            // The new DateTimeFormatInfo replaces the whole date format of the en-GB culture, so
            // later short-date formatting on this thread comes out as year-month-day.
            dateTimeFormatInfo.ShortDatePattern = "yyyy-MM-dd";
            Us_Culture.DateTimeFormat = dateTimeFormatInfo;

            Application.CurrentCulture = Us_Culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = Us_Culture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Us_Culture;


            DataTable Dt;
            // In outstanding mode every bill of the firm is read; otherwise only bills whose
            // F_ORDTHU equals the Pharmarack provider code are included.
            if (clsStaticMemberPharmaRack.Is_Outstanding)
            {
                Dt = clsQueryClass.getDataTable("SELECT  '" + safeFirmId + "' AS FirmId, SPT.AMS_ID AS PartyCode, SPT.BILL_NO AS InvoiceNo, SPT.F_DATE AS InvoiceDate, "
                + "SBT.F_ORDNO  AS PharmarackOrderNumber, SPT.PMS_ID AS ProductCode, SPT.F_RATE AS Rate, SPT.F_MRP AS MRP, SPT.S_QNT AS TotalQuantity, "
                + "SPT.F_QNT AS Free, SPT.BAT_NO AS BatchNo, SPT.F_EXPDT AS Expiry, SPT.F_DISC AS ProductDiscountPercent, '' AS ProductDiscountAmount, "
                + "SPT.F_SGSTRATE AS SGSTPercent, SPT.F_SGSTAMT AS SGSTAmount, SPT.F_CGSTRATE AS CGSTPercent, SPT.F_CGST AS CGSTAmount, SPT.F_IGSTRATE AS IGSTPercent, "
                + " SPT.F_IGSTAMT AS IGSTAmount, SPT.AMOUNT AS TotalProductAmount "
                + "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE  SBT.F_COMP='" + FirmType + "' ");
            }
            else
            {
                Dt = clsQueryClass.getDataTable("SELECT  '" + safeFirmId + "' AS FirmId, SPT.AMS_ID AS PartyCode, SPT.BILL_NO AS InvoiceNo, SPT.F_DATE AS InvoiceDate, "
                + "SBT.F_ORDNO  AS PharmarackOrderNumber, SPT.PMS_ID AS ProductCode, SPT.F_RATE AS Rate, SPT.F_MRP AS MRP, SPT.S_QNT AS TotalQuantity, "
                + "SPT.F_QNT AS Free, SPT.BAT_NO AS BatchNo, SPT.F_EXPDT AS Expiry, SPT.F_DISC AS ProductDiscountPercent, '' AS ProductDiscountAmount, "
                + "SPT.F_SGSTRATE AS SGSTPercent, SPT.F_SGSTAMT AS SGSTAmount, SPT.F_CGSTRATE AS CGSTPercent, SPT.F_CGST AS CGSTAmount, SPT.F_IGSTRATE AS IGSTPercent, "
                + " SPT.F_IGSTAMT AS IGSTAmount, SPT.AMOUNT AS TotalProductAmount "
                + "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE  SBT.F_COMP='" + FirmType + "' AND (SBT.F_ORDTHU='" + clsThirdPartyPvder.PHARMARACK + "')");
            }

            // A null or non-integer Free value becomes "0". For example, "3" stays "3", while
            // "2.5" fails Int32.TryParse and is written as "0".
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                DataRow row = Dt.Rows[i];
                string FreeQty = row["Free"] == System.DBNull.Value ? "0" : row["Free"].ToString();
                int result;
                bool Success = Int32.TryParse(FreeQty, out result);
                if (!Success)
                {
                    FreeQty = "0";
                }
                row["Free"] = FreeQty;
            }

            Dt = clsDataTableWork.replaceDbNullToZero(Dt);
            Dt = clsDataTableWork.replaceDoubleInvertedComma(Dt);
            return Dt;
        }
    }
}
