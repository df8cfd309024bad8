/*
 * Totals a table of item quantities into a pair: paid quantity and free quantity. Rows whose
 * F_WHATTODO marks them as free add wholly to the free total. Other rows with a DEAL such as
 * "10+1" are split by clsDealCalculation.pdealmethodforposstive into a paid part, and the rest
 * counts as free; rows without a '+' add wholly to paid. Without an F_WHATTODO column, every QNT
 * counts as paid. The result is always a list of one item, with zeros for an empty table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GstBilling.Calculations
{
    class clsDealQnatity
    {
        public decimal qnt { get; set; }
        public decimal dealQnt { get; set; }
    }

    class clsDealQantityList
    {
        //for setting free quantity
        internal static List<clsDealQnatity> getList(DataTable dt)
        {
            List<clsDealQnatity> list = new List<clsDealQnatity>();

            decimal RealQnt = 0;
            string deal;
            bool plus;
            decimal freeTotal = 0;
            decimal realTotalQnt = 0;

            if (dt.Rows.Count > 0)
            {
                if (dt.Columns.Contains("F_WHATTODO"))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // if only free then add 
                        if (dt.Rows[i]["F_WHATTODO"].ToString()[0] == EntryStaticMember.clsSptEntryMember.F_WHATTODO_FREE)
                        {
                            freeTotal += decimal.Parse(dt.Rows[i]["QNT"].ToString());
                        }
                        else
                        {
                            deal = dt.Rows[i]["DEAL"].ToString();
                            plus = deal.Contains('+');
                            if (plus)
                            {
                                try
                                {
                                    // Both sides must parse as whole numbers. A deal such as "10+"
                                    // throws, the catch swallows it, and that row counts towards
                                    // neither total.
                                    string[] val = deal.Split('+');
                                    decimal val0 = int.Parse(val[0].ToString());
                                    decimal val1 = int.Parse(val[1].ToString());
                                    decimal qnt = decimal.Parse(dt.Rows[i]["QNT"].ToString());
                                    decimal tempFr = decimal.Parse(clsDealCalculation.pdealmethodforposstive(val0, val1, qnt).ToString());

                                    // Example: QNT 11 with a returned paid part of 10 adds 10 to
                                    // paid and 1 to free.
                                    realTotalQnt += tempFr;   
                                    freeTotal += qnt - tempFr;
                                }
                                catch
                                {
                                }

                            }
                            else
                            {
                                RealQnt += decimal.Parse(dt.Rows[i]["QNT"].ToString());
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        RealQnt += decimal.Parse(dt.Rows[i]["QNT"].ToString());
                    }
                }
                 // Paid parts from deal rows are added only after the loop, together with the
                 // plain rows' quantities.
                 RealQnt += realTotalQnt;

                 list.Add(new clsDealQnatity() { qnt = RealQnt, dealQnt = freeTotal });
                return list;
            }
            else
            {
                 list.Add(new clsDealQnatity() { qnt = 0, dealQnt = 0 });
                return list; 
            }

        }

    }


}
