/*
 * Builds the two master lists sent to Retailio as DataTables whose column aliases are the outgoing
 * field names. Each method runs one SQL query. It then loads the lock or assignment rows for the
 * Retailio provider and patches matching rows in memory with nested scans. Products whose item is
 * locked are sent as inactive. Parties get a blocked flag, salesman details, and an empty
 * registration type when their GSTIN is not valid.
 */
using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;



namespace GstBilling.Retailio
{
    class clsGetMastersFromDbRetailio
    {
        /// <summary>
        /// Only items with positive stock are returned, where stock is P_QNT minus F_QNT13 plus
        /// F_BQNT13. For example, 50, 10 and 2 give 42, while a result of 0 or less drops the row.
        /// Rows are also limited to the first firm's sttype and the current M_ID, and both are
        /// quoted with single quotes doubled.
        /// </summary>
        internal static DataTable getProducts()
        {
            

            char firm=clsStaticMember.getFirmSttype(clsStaticMember.getFirmIdOfFirstPakaa());
            

            DataTable dt = clsQueryClass.getDataTable("SELECT " +
            "P_NAME AS [name]," +
            "F_MFD AS [manufacturerName]," +
            "'' AS [Description]," +
            "F_HSN AS [hsnCode]," +
            "'' AS [brand]," +
            "'' AS [packForm] ," +
            "'' AS [packQuantity]," +
            "PMS_ID AS [distributorItemCode]," +
            "'' AS [distributorItemFrontEndCode]," +
            "F_MRP AS [mrp]," +
            "F_TRADE AS [ptr]," +
            "(P_QNT-F_QNT13+F_BQNT13) AS [stock]," +
            "F_SDEAL AS [scheme]," +
            "'true' AS [isActive]," +
            "P_PACKING AS [pack]," +
            "'null' AS [minSaleQty]," +
            "'null' AS [maxSaleQty]," +
            "F_BOX AS [box]," +
            "(F_CGSTRATE+F_SGSTRATE) AS [gstPercent] " +

            "FROM PPT WHERE (P_QNT-F_QNT13+F_BQNT13)>0 AND F_STTYPE='"+firm.ToString().Replace("'", "''")+"' AND PPT.M_ID='"+Convert.ToString(clsStaticMember.M_ID).Replace("'", "''")+"' ");

            // Each row here names a PMS_ID locked for the Retailio provider; that product stays in
            // the list but is sent with isActive "false".
            DataTable dtpms_lck = new PMS_LCK() { 
            
                PROVIDER=GstBilling.EntryStaticMember.clsThirdPartyPvder.RETAILIO


            }.SelectAllPMS_LCKbyProvider();


            // isActive comes from a constant in the query, so it is unlocked and its length limit
            // is raised to 10 so that "false" fits.
            dt.Columns["isActive"].ReadOnly = false;
            dt.Columns["isActive"].MaxLength = 10;

            for (int i = 0; i < dtpms_lck.Rows.Count; i++)
            {
                // Codes are compared as integers; the break stops at the first matching product,
                // so each lock row flags at most one product.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtpms_lck.Rows[i]["PMS_ID"]) == Convert.ToInt32(dt.Rows[j]["distributorItemCode"].ToString()))
                    {
                        DataRow dr = dt.Rows[j];
                        dr["isActive"] = "false";
                        break;
                    }
                }
            }
            dt = clsDataTableWork.replaceDoubleInvertedComma(dt);
            return dt;
        }

        /// <summary>
        /// Parties are ledger rows under the sundry debtor balance group with a null FIX_ID;
        /// gstinStateCode is the first two characters of the GSTIN.
        /// </summary>
        internal static DataTable getPartyList()
        {
            char sttype=clsStaticMember.getFirmSttype(clsStaticMember.getFirmIdOfFirstPakaa());
            DataTable dt = clsQueryClass.getDataTable("SELECT "+
            "A_NAME AS [name]," +
            "A_EMAIL AS [email]," +
            "'' AS [contactPerson]," +
            "'' AS [contactPersonMobileNumber]," +
            "ID AS [distributorRetailerCode]," +
            "A_CITY AS [city]," +
            "A_ADR AS [addressText]," +
            "'false' AS [isRetailerBlocked]," +
            "'false' AS [isRetailerBlocked_reason]," +
            "ID AS [distributorRetailerFrontEndCode]," +
            "'true' AS [isActive]," +
            "A_DL_NO+','+A_DL_NO2 AS [drugLicense]," +
            "A_GSTIN AS [gstin]," +
            "LEFT(A_GSTIN,2)  AS [gstinStateCode]," +
            "'Registered' AS [gstinStatus]," +
            "'' AS [panNumber]," +
            "'2017-05-22' AS [gstinEffectiveDate]," +
            "'null' AS [salesmanId]," +
            "'null' AS [salesmanName]," +
            "A_LIMIT AS [creditLimit]," +
            "A_DUEDT AS [creditDays]," +
            "'0' AS [discountPercentage]," +
            "'SUD1SUD' AS [SUD1SUD]," +
            "'' AS [AdditionalPhonenumber2]," +
            "'' AS [AdditionalPhonenumber3]," +
            "'Regular' AS [GstRegistrationType]," +
            "A_PIN AS [RetailerAddressAreaCode]," +
            "'SUD2SUD' AS [SUD2SUD] " +

            "FROM AMS WHERE FIX_ID IS NULL AND AMS.BAL_ID='" + Convert.ToString(clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC)).Replace("'", "''") + "'");
            DataTable dtcredit_lck = new AMS_LCK()
            {

                PROVIDER = GstBilling.EntryStaticMember.clsThirdPartyPvder.RETAILIO


            }.SelectAllAMS_LCKbyProvider();


            // Only ReadOnly is cleared here, because the value written, "true", is shorter than
            // the "false" the column already holds.
            dt.Columns["isRetailerBlocked"].ReadOnly = false;

            for (int i = 0; i < dtcredit_lck.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (dtcredit_lck.Rows[i]["AMS_ID"].ToString() == dt.Rows[j]["distributorRetailerCode"].ToString())
                    {
                        DataRow dr = dt.Rows[j];
                        dr["isRetailerBlocked"] = "true";
                        break;
                    }
                }
            }


            DataTable dtSalesmanAssign = new SALESMAN_ASSIGN()
            {

                PROVIDER = GstBilling.EntryStaticMember.clsThirdPartyPvder.RETAILIO


            }.getAssignListByProviderMoreDetails();

            // Both columns start as the literal 'null'; they are unlocked and widened to 7 and 200
            // characters before real values go in.
            dt.Columns["salesmanId"].ReadOnly = false;
            dt.Columns["salesmanName"].ReadOnly = false;
            dt.Columns["salesmanId"].MaxLength = 7;
            dt.Columns["salesmanName"].MaxLength = 200;

            // Each assignment fills the first party with its AMS_ID. If several assignments name
            // one party, the last one read wins.
            for (int i = 0; i < dtSalesmanAssign.Rows.Count; i++)
            {
                DataRow drSalesman = dtSalesmanAssign.Rows[i];
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (drSalesman["AMS_ID"].ToString() == dt.Rows[j]["distributorRetailerCode"].ToString())
                    {
                        DataRow dr = dt.Rows[j];
                        dr["salesmanId"] = drSalesman["SALESMEN_ID"].ToString();
                        dr["salesmanName"] = drSalesman["SALESMAN"].ToString();
                        break;
                    }
                }
            }


            // A null GSTIN is tested as an empty string. A party whose GSTIN
            // AppClass.GSTIN.IsValid rejects is sent with an empty GstRegistrationType instead of
            // "Regular".
            dt.Columns["GstRegistrationType"].ReadOnly = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string GSTIN = dr["gstin"]==DBNull.Value?"":dr["gstin"].ToString();
                if(!AppClass.GSTIN.IsValid(GSTIN))
                {
                    dr["GstRegistrationType"] = "";
                }
            }

            dt = clsDataTableWork.replaceDoubleInvertedComma(dt);
            return dt;
            
        }
    }
}
