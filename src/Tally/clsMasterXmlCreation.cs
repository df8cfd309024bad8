/*
 * Builds a Tally "Import Data" XML request that creates one ledger master per party row returned
 * by AMS.SelectAllAMS_Tally. partyMaster drives the work: masterHeadAdd starts a fresh builder
 * with the envelope opening and company name, each row then appends one TALLYMESSAGE/LEDGER block,
 * and masterFooterAdd closes the elements the header opened. The header must come first and the
 * footer last, because the head and footer each leave elements open or close them. When the query
 * returns no rows, no envelope is built and null is returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using GstBilling.DbClass;
using System.Windows.Forms;




namespace GstBilling.Tally
{
   /// <summary>
   /// Holds no state; every call queries the rows again and builds a new string.
   /// </summary>
   internal class clsMasterXmlCreation
    {
       /// <summary>
       /// Returns the whole envelope as one builder, or null when the table is empty.
       /// </summary>
       internal static StringBuilder partyMaster()
        {
            StringBuilder returnStrBuld=null;
            AMS ama = new AMS();
            DataTable dt = ama.SelectAllAMS_Tally();
            if (dt.Rows.Count > 0)
            {
                // The builder created by masterHeadAdd becomes the result, so each ledger is
                // appended after the REQUESTDATA opening tag.
                returnStrBuld = masterHeadAdd(clsTallyExportStaticMember.companyName);

                char quos = '"';
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Append adds no line break, so the LEDGER element starts on the same line as
                    // this tag.
                    returnStrBuld.Append("<TALLYMESSAGE xmlns:UDF=" + quos + "TallyUDF" + quos + ">");

                    // Name, address, mobile and head escape '&'; city, district and state escape
                    // '&', '<' and '>'; GSTIN and PIN are copied as read.
                    string strName = dt.Rows[i]["A_NAME"].ToString().Replace('"', '_').Replace("&", "&amp;");
                    // Double quotes become underscores, so the name can sit inside the quoted NAME
                    // attribute further down.
                    string strAdress01 = dt.Rows[i]["A_ADR"].ToString().Replace('"', '_').Replace("&", "&amp;");
                    ////ADDR.2
                    string strAdress02 = "";
                    ////CITY
                    string strCity = dt.Rows[i]["A_CITY"].ToString().Replace('"', '_').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
                    ////DISTRICT
                    string strDistrict = dt.Rows[i]["A_DIST"].ToString().Replace('"', '_').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
                    ////MOBILE
                    string strMobile = dt.Rows[i]["A_MOBILE"].ToString().Replace('"', '_').Replace("&", "&amp;");
                    ////GST Number
                    string strGSTNumber = dt.Rows[i]["A_GSTIN"].ToString();
                    ////Pincode
                    string strPicode = dt.Rows[i]["A_PIN"].ToString();

                    ////Party State
                    string strState = dt.Rows[i]["S_NAME"].ToString().Replace('"', '_').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
                    ////Party / Ladger HEAD
                    string strHead = clsConvertHeadTally.getConvertedHead(strHead = dt.Rows[i]["F_HEADS"].ToString()).Replace("&", "&amp;");

                    #region "GUID"
                    // A new GUID is made on every call, so exporting the same party twice gives it
                    // two different GUIDs.
                    Guid guid = System.Guid.NewGuid();
                    string Guid = guid.ToString();
                    #endregion ID

                    #region "Sort Position"
                    // Both values rise with the row index: row 0 gets sort position 1111 and alter
                    // ID 199, and row 2 gets 1113 and 201.
                    int SortPosition = 1111 + i;
                    int AltarID = 199 + i;
                    #endregion "Sort Position"

                    #region AllinOne
                    returnStrBuld.AppendLine("<LEDGER NAME=" + quos + strName + quos + " RESERVEDNAME=" + quos + quos + ">");
                    returnStrBuld.AppendLine("<ADDRESS.LIST TYPE=" + quos + "String" + quos + ">");
                    returnStrBuld.AppendLine("<ADDRESS>" + strAdress01 + "</ADDRESS>");
                    // The second address line is always written empty, which keeps city and
                    // district in the third and fourth ADDRESS slots.
                    returnStrBuld.AppendLine("<ADDRESS>" + strAdress02 + "</ADDRESS>");
                    returnStrBuld.AppendLine("<ADDRESS>" + strCity + "</ADDRESS>");
                    returnStrBuld.AppendLine("<ADDRESS>" + strDistrict + "</ADDRESS>");
                    returnStrBuld.AppendLine("</ADDRESS.LIST>");
                    returnStrBuld.AppendLine("<MAILINGNAME.LIST TYPE=" + quos + "String" + quos + ">");
                    returnStrBuld.AppendLine("<MAILINGNAME>" + strName + "</MAILINGNAME>");
                    returnStrBuld.AppendLine("</MAILINGNAME.LIST>");
                    returnStrBuld.AppendLine("<OLDAUDITENTRYIDS.LIST TYPE=" + quos + "Number" + quos + ">");
                    returnStrBuld.AppendLine("<OLDAUDITENTRYIDS>-1</OLDAUDITENTRYIDS>");
                    returnStrBuld.AppendLine("</OLDAUDITENTRYIDS.LIST>");
                    returnStrBuld.AppendLine("<GUID>" + Guid + "</GUID>");
                    returnStrBuld.AppendLine("<PINCODE>" + strPicode + "</PINCODE>");
                    // Country, residence and the Regular GST registration type are fixed for every
                    // ledger, whatever the row holds.
                    returnStrBuld.AppendLine("<COUNTRYNAME>India</COUNTRYNAME>");
                    returnStrBuld.AppendLine("<GSTREGISTRATIONTYPE>Regular</GSTREGISTRATIONTYPE>");
                    // PARENT takes the head from clsConvertHeadTally.getConvertedHead, escaped for
                    // '&' only.
                    returnStrBuld.AppendLine("<PARENT>" + strHead + "</PARENT>");
                    returnStrBuld.AppendLine("<COUNTRYOFRESIDENCE>India</COUNTRYOFRESIDENCE>");
                    returnStrBuld.AppendLine("<PARTYGSTIN>" + strGSTNumber + "</PARTYGSTIN>");
                    returnStrBuld.AppendLine("<LEDSTATENAME>" + strState + "</LEDSTATENAME>");
                    returnStrBuld.AppendLine("<SORTPOSITION>" + SortPosition + "</SORTPOSITION>");
                    returnStrBuld.AppendLine("<ALTERID>" + AltarID + "</ALTERID>");
                    returnStrBuld.AppendLine("<LANGUAGENAME.LIST>");
                    returnStrBuld.AppendLine("<NAME.LIST TYPE=" + quos + "String" + quos + ">");
                    returnStrBuld.AppendLine("<NAME>" + strName + "</NAME>");
                    returnStrBuld.AppendLine("</NAME.LIST>");
                    returnStrBuld.AppendLine("<LANGUAGEID> 1033</LANGUAGEID>");
                    returnStrBuld.AppendLine("</LANGUAGENAME.LIST>");
                    returnStrBuld.AppendLine("<VOUCHERTYPEPRODUCTCODES.LIST></VOUCHERTYPEPRODUCTCODES.LIST>");
                    returnStrBuld.AppendLine("</LEDGER>");
                    returnStrBuld.AppendLine("</TALLYMESSAGE>");
                    #endregion "AllinOne"
                }
                // Closes the envelope only after every row has been appended; the same builder
                // comes back.
                returnStrBuld = masterFooterAdd(returnStrBuld);
            }

            // Callers get null, not an empty envelope, when there are no party rows.
            return returnStrBuld;
        }

       /// <summary>
       /// Opens ENVELOPE, BODY and REQUESTDATA without closing them; masterFooterAdd must close
       /// them later. The company name is inserted unchanged.
       /// </summary>
       private static StringBuilder masterHeadAdd(string companyName)
        {
            StringBuilder sbHead = new StringBuilder();
            sbHead.AppendLine("<ENVELOPE>");
            sbHead.AppendLine("<HEADER>");
            sbHead.AppendLine("<TALLYREQUEST>Import Data</TALLYREQUEST>");
            sbHead.AppendLine("</HEADER>");
            sbHead.AppendLine("<BODY>");
            sbHead.AppendLine("<REQUESTDESC>");
            sbHead.AppendLine("<REPORTNAME>All Masters</REPORTNAME>");
            sbHead.AppendLine("<STATICVARIABLES>");
            sbHead.AppendLine("<SVCURRENTCOMPANY>" + companyName + "</SVCURRENTCOMPANY>");
            sbHead.AppendLine("</STATICVARIABLES>");
            sbHead.AppendLine("</REQUESTDESC>");
            sbHead.AppendLine("<REQUESTDATA>");

            return sbHead;
        }

       /// <summary>
       /// Appends the three closing tags in reverse order of opening and returns the builder it was
       /// given.
       /// </summary>
       private static StringBuilder masterFooterAdd(StringBuilder sb)
        {
            sb.AppendLine("</REQUESTDATA>");
            sb.AppendLine("</BODY>");
            sb.AppendLine("</ENVELOPE>");
            return sb;
        }
    }
}
