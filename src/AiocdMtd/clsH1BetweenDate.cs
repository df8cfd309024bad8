/*
 * Builds a per-product stock statement for the period from clsAiocdStaticMember.stdt to endt,
 * using the in-memory tables the caller passes in. Product rows come from PMS, filtered by the
 * comma-separated clsAiocdStaticMember.mfdList when it is set. Each row is matched to its PPT
 * record and gets three things: an opening stock computed up to stdt, the period movements from
 * the helper classes, and a closing stock. Rows with no PPT match are dropped, and the remaining
 * rows are renumbered before the table is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.AiocdMtd
{
    class clsH1BetweenDate
    {
        /// <summary>
        /// The six tables are only read here, through the clsDataTableWorkOpening and clsDtWork*
        /// helpers. The date range and manufacturer filter come from clsAiocdStaticMember, so those
        /// static members must be set before this is called.
        /// </summary>
        internal DataTable fillGridBetweenDate(DataTable dtPpt,DataTable dtSpt,DataTable dtRpt,DataTable dtTpt, DataTable dtSptDeal, DataTable dtDpt)
        {
            
            List<clsDeal_Qnatity> dQ;
            string strsql = "";
            // An empty or null mfdList takes every product that has at least one PPT row, joined
            // so that each product appears once.
            if (string.IsNullOrEmpty(clsAiocdStaticMember.mfdList))
            {
                strsql = "SELECT DISTINCT PMS.ID AS PMS_ID, PMS.P_NAME, PMS.P_PACKING, PMS.F_MFD FROM PMS INNER JOIN PPT ON PMS.ID = PPT.PMS_ID ORDER BY PMS.P_NAME, PMS.F_MFD";

            }
            else
            {
                string tempStr = "";
                string[] _tempArr = clsAiocdStaticMember.mfdList.Split(',');
                for (int i = 0; i < _tempArr.Length; i++)
                {
                    // Each manufacturer value has its single quotes doubled so it stays inside its
                    // SQL literal. For example, "A,B" builds " F_MFD='A' OR F_MFD='B' OR".
                    tempStr = tempStr + " F_MFD='" + _tempArr[i].Replace("'", "''") + "' OR";
                }
                // This drops the trailing " OR" (three characters) so the WHERE clause closes
                // cleanly. In the "A,B" example it leaves " F_MFD='A' OR F_MFD='B'".
                tempStr = tempStr.Remove(tempStr.Length - 3);

                 strsql = "SELECT DISTINCT  ID AS PMS_ID,P_NAME,P_PACKING,F_MFD FROM PMS WHERE (" + tempStr +
                    ") ORDER BY P_NAME,F_MFD ASC";

            }


            DataTable dt = clsQueryClass.getDataTable(strsql);

            // If the manufacturer filter matches nothing, the query falls back to every PMS
            // product, with no PPT join. Those products are still removed later when they have no
            // PPT row.
            if (dt.Rows.Count == 0)
            {
                strsql = "SELECT DISTINCT ID AS PMS_ID,P_NAME,P_PACKING,F_MFD FROM PMS ORDER BY P_NAME,F_MFD ASC";

                dt = clsQueryClass.getDataTable(strsql);
            }


            // The inserted columns are placed ahead of the queried ones, giving T1, SL, F_PCODE,
            // F_MFD, PMS_ID, P_NAME, P_PACKING, followed by the figure columns appended below.
            dt.Columns.Add("T1", typeof(System.String)).SetOrdinal(0);
            dt.Columns.Add("SL", typeof(System.String)).SetOrdinal(1);
            dt.Columns.Add("F_PCODE", typeof(System.String)).SetOrdinal(2);
            dt.Columns["F_MFD"].SetOrdinal(3);
            dt.Columns["PMS_ID"].SetOrdinal(4);
            dt.Columns["P_NAME"].SetOrdinal(5);
            dt.Columns["P_PACKING"].SetOrdinal(6);

            dt.Columns.Add("UPC", typeof(string));
            dt.Columns.Add("F_STRATE", typeof(string));
            dt.Columns.Add("F_TRADE", typeof(string));
            dt.Columns.Add("MRP", typeof(string));
            dt.Columns.Add("OP_STK", typeof(string));

            dt.Columns.Add("SALE_QNT", typeof(string));
            dt.Columns.Add("BONUS_QNT", typeof(string));
            dt.Columns.Add("SALE_RET", typeof(string));
            dt.Columns.Add("EXP_IN", typeof(string));
            dt.Columns.Add("GST", typeof(string));
            dt.Columns.Add("HSN_CODE", typeof(string));

            dt.Columns.Add("PUR_QNT", typeof(string));
            dt.Columns.Add("PUR_RET", typeof(string));
            dt.Columns.Add("EXP_OUT", typeof(string));
            dt.Columns.Add("ADJSTMNT", typeof(string));
            dt.Columns.Add("CLOSE_QNT", typeof(string));

            dt.Columns.Add("INST_SALE", typeof(string));
            
            dt.Columns.Add("ISDEL", typeof(System.String));

            // These accumulators are built up with += for the current product and reset at the end
            // of its block, so figures never carry over from one product to the next.
            decimal op_qnt = 0, sQnt = 0, bonus_qnt = 0, pRet = 0,pQnt=0,pBonus=0,sRet=0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                DataRow dr = dt.Rows[i];

               
                dr["T1"] = "T1";
                dr["SL"] = (i + 1).ToString();



                DataRow drPpt;
                // A null result means the product has no PPT record. The row is then marked ISDEL
                // "1" and removed after the loop.
                drPpt = clsDataTableWorkOpening.getPptFilter(dtPpt, Convert.ToInt32(dr["PMS_ID"]));
                if (drPpt != null)
                {
                    dr["ISDEL"] = "0";
                    dr["F_PCODE"] = drPpt["AMS_ID"];

                    dr["F_STRATE"] = drPpt["F_STRATE"];
                    dr["F_TRADE"] = drPpt["F_TRADE"];
                    dr["MRP"] = drPpt["F_MRP"];

                    dr["EXP_IN"] = 0;
                    dr["GST"] = drPpt["GST"];
                    dr["HSN_CODE"] = drPpt["F_HSN"];

                    dr["EXP_OUT"] = 0;
                    dr["ADJSTMNT"] = 0;
                    dr["INST_SALE"] = 0;



                    // Each opening component is taken from its table with stdt as the cutoff, so
                    // none of the period movements counted below are part of it.
                    decimal _ppqnt = clsDataTableWorkOpening.get_PQNT_From_ppt(dtPpt,Convert.ToInt32(dr["PMS_ID"]),clsAiocdStaticMember.stdt);
                    
                    decimal _spqrnt = clsDataTableWorkOpening.get_SQNT_From_spt_R(dtSpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);
                    decimal _spDqrnt = clsDataTableWorkOpening.get_FQNT_From_spt_Deal_R(dtSptDeal, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);

                    decimal _sqnt = clsDataTableWorkOpening.get_SQNT_From_spt(dtSpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);

                    decimal _spDqnt = clsDataTableWorkOpening.get_FQNT_From_spt_Deal(dtSptDeal, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);
                    decimal _rqnt = 0;
                    decimal _rqntR = clsDataTableWorkOpening.get_SQNT_From_rpt(dtRpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);
                    decimal _dqnt = clsDataTableWorkOpening.get_PQNT_From_dpt(dtDpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt);


                    // Opening stock is the first three amounts minus the other five. For example,
                    // 100 + 5 + 0 - (40 + 2 + 0 + 3 + 1) gives 59.
                    op_qnt = Convert.ToDecimal(_ppqnt + _spqrnt + _spDqrnt - (_sqnt + _spDqnt + _rqnt + _rqntR + _dqnt));



                    dr["OP_STK"] = op_qnt;


                    // Only the first entry of each list returned by getList is read, so getList
                    // must return at least one element for every product.
                    dQ = clsDealQantityList.getList(clsDtWorkReciptBetweenDate.getPptWithoutFree(dtPpt,Convert.ToInt32(dr["PMS_ID"]),clsAiocdStaticMember.stdt,clsAiocdStaticMember.endt));
                    pQnt += dQ[0].qnt;
                    pBonus += dQ[0].dealQnt;

                    // For the spt return figure, both the plain quantity and the deal quantity are
                    // added to sRet.
                    dQ = clsDealQantityList.getList(clsDtWorkReciptBetweenDate.getSptFreeReturn(dtSpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt));
                    sRet += dQ[0].qnt;
                    sRet += dQ[0].dealQnt;

                    dQ = clsDealQantityList.getList(clsDtWorkIssueBetweenDate.getSptWithoutFree(dtSpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt));
                    sQnt += dQ[0].qnt;
                    bonus_qnt += dQ[0].dealQnt;


                    dQ = clsDealQantityList.getList(clsDtWorkIssueBetweenDate.getRpt(dtRpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt));
                    // The rpt quantity lowers pQnt, while its deal quantity raises pBonus.
                    pQnt += -dQ[0].qnt;
                    pBonus += dQ[0].dealQnt;

                    dQ = clsDealQantityList.getList(clsDtWorkIssueBetweenDate.getDpt(dtDpt, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt));
                    pRet += dQ[0].qnt;
                    pBonus += dQ[0].dealQnt;

                    // The getSptDeal result is converted to decimal and added on top of the deal
                    // quantity already taken from the spt sales.
                    bonus_qnt += Convert.ToDecimal(clsDtWorkIssueBetweenDate.getSptDeal(dtSptDeal, Convert.ToInt32(dr["PMS_ID"]), clsAiocdStaticMember.stdt, clsAiocdStaticMember.endt));



                    dr["SALE_QNT"] = sQnt.ToString("0.0");
                    dr["BONUS_QNT"] = bonus_qnt.ToString("0.0");
                    dr["SALE_RET"] = sRet.ToString("0.0");


                    // The purchase column shows the plain and bonus quantities together.
                    dr["PUR_QNT"] = (pQnt + pBonus).ToString("0.0");
                    dr["PUR_RET"] = pRet.ToString("0.0");


                    // Closing stock is opening + pQnt + pBonus + sRet - (sQnt + bonus_qnt + pRet).
                    // For example, 59 + 20 + 2 + 1 - (30 + 3 + 4) gives 45.
                    dr["CLOSE_QNT"] = (op_qnt + pQnt + pBonus + sRet - (sQnt + bonus_qnt + pRet)).ToString("0.0");



                    op_qnt = 0; sQnt = 0; bonus_qnt = 0; pRet = 0;pQnt=0;pBonus=0;sRet=0;



                }
                else
                {
                    dr["ISDEL"] = "1";
                }

            }
            

            //delete product from dt which no product recvied...
            DataTable dtToReturn = dt.AsEnumerable().Where(row => row.Field<String>("ISDEL") == "0").CopyToDataTable();
            //serial number create in particular product...
            for (int i = 0; i < dtToReturn.Rows.Count; i++)
            {

                DataRow dr = dtToReturn.Rows[i];
                // SL is rewritten so that gaps left by dropped rows close up. Original rows 1, 2
                // and 3, with row 2 dropped, become 1 and 2.
                dr["SL"] = i + 1;
            }
            // If no product has ISDEL "0", CopyToDataTable throws InvalidOperationException
            // instead of returning an empty table.
            return dtToReturn;

                
        }

    }
}
