/*
 * Fills a B2CS grid for the GSTR-1 period and type held in clsGstReportStaticMember. It collects
 * per-rate sale totals for local and IGST bill types and takes replacement sales off normal sales.
 * It then adds outward service totals per rate, and groups the rows by rate and place of supply
 * into a new table that is bound to the grid. Query filters are set on the SBT and SPT fields
 * right before each query. Any exception inside fillB2cs is shown in a message box.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GstReports;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.GstReports
{
    class clsB2CSData
    {

        /// <summary>
        /// These query objects are shared across calls. Their filter properties are overwritten
        /// before every query, so each result depends only on the values set just before it runs.
        /// </summary>
        SBT objSbt = new SBT();
        SPT objSpt = new SPT();

        internal void fillB2cs(DataGridView gridB2CS)
        {
            try
            {
                // Unbinding first means the grid shows nothing, not stale data, if a later step
                // throws.
                gridB2CS.DataSource = null;
                //fill B2CS Normal
                DataTable normal = getB2CS(clsGstReportStaticMember.stDt_Gstr1.Date, clsGstReportStaticMember.endDt_Gstr1.Date, clsGstReportStaticMember.F_STTYPE, clsSptEntryMember.F_WHATTODO_NORMAL);
                DataTable replace = getB2CS(clsGstReportStaticMember.stDt_Gstr1.Date, clsGstReportStaticMember.endDt_Gstr1.Date, clsGstReportStaticMember.F_STTYPE, clsSptEntryMember.F_WHATTODO_REPLACEMENT);

                DataTable Outwardservice = getOutwardServiceB2cs();

                //merge normal and replce
                DataTable dtMerge;
                // Netting runs only when both tables have rows. When normal is empty, dtMerge is
                // normal, and the rows in replace are not added.
                if (normal.Rows.Count > 0 && replace.Rows.Count > 0)
                {
                    dtMerge = b2csNormalMinusReplace(normal, replace);
                }
                else { dtMerge = normal; }

                // Only row 0 of the outward service result is read. F_TCSG5, F_TCSG12, F_TCSG18
                // and F_TCSG28 hold the taxable value at 5, 12, 18 and 28 percent. Each positive
                // value is passed to addOutward with its rate, for example 500 in F_TCSG18 becomes
                // addOutward(dtMerge, 18, 500).
                if (Outwardservice.Rows.Count > 0)
                {
                            if (Outwardservice.Rows[0]["F_TCSG5"] != DBNull.Value)
                            {
                                decimal _C5 = Convert.ToDecimal(Outwardservice.Rows[0]["F_TCSG5"]);
                                if (_C5 > 0)
                                {
                                    dtMerge = addOutward(dtMerge, 5, _C5);
                                }
                            }

                            if (Outwardservice.Rows[0]["F_TCSG12"] != DBNull.Value)
                            {
                                decimal _C12 = Convert.ToDecimal(Outwardservice.Rows[0]["F_TCSG12"]);
                                if (_C12 > 0)
                                {
                                    dtMerge = addOutward(dtMerge, 12, _C12);
                                }
                            }

                            if (Outwardservice.Rows[0]["F_TCSG18"] != DBNull.Value)
                            {
                                decimal _C18 = Convert.ToDecimal(Outwardservice.Rows[0]["F_TCSG18"]);
                                if (_C18 > 0)
                                {
                                    dtMerge = addOutward(dtMerge, 18, _C18);
                                }
                            }

                            if (Outwardservice.Rows[0]["F_TCSG28"] != DBNull.Value)
                            {
                                decimal _C28 = Convert.ToDecimal(Outwardservice.Rows[0]["F_TCSG28"]);
                                if (_C28 > 0)
                                {
                                    dtMerge = addOutward(dtMerge, 28, _C28);
                                }
                            }
                
                }

                //for creating as b2b return table

                dtMerge.Columns.Add("Type", typeof(string)).SetOrdinal(0);
                // Ordinals are applied one after another. Type goes in at 0 first, and then these
                // two columns take positions 2 and 6 in the resulting layout.
                dtMerge.Columns.Add("Applicable % of Tax Rate", typeof(string)).SetOrdinal(2);
                dtMerge.Columns.Add("E-Commerce GSTIN", typeof(string)).SetOrdinal(6);

                if (dtMerge.Rows.Count > 0)
                {
                    for (int i = 0; i < dtMerge.Rows.Count; i++)
                    {
                        DataRow dr = dtMerge.Rows[i];
                        // A row with no taxable value is dropped. The i-- keeps the loop from
                        // skipping the row that RemoveAt shifts into position i.
                        if (dr["Taxable Value"] == DBNull.Value)
                        {
                             dtMerge.Rows.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            if (dr["Type"] == DBNull.Value)
                            { dr["Type"] = "OE"; }

                            // An empty place of supply marks a local row, which gets the home
                            // state code padded to two digits, so 9 becomes "09". A filled value
                            // is read as an ID and turned into a state code through
                            // getStateCodeById.
                            if (dr["Place Of Supply"] == DBNull.Value || dr["Place Of Supply"].ToString()=="")
                            { dr["Place Of Supply"] = clsStaticMember.STATE_CODE.ToString().PadLeft(2, '0'); }
                            else
                            { dr["Place Of Supply"] = clsStaticMember.getStateCodeById(Convert.ToInt32(dr["Place Of Supply"])).ToString().PadLeft(2, '0'); }

                            dr["Applicable % of Tax Rate"] = " ";

                            // Null cess is set to 0 because Field<decimal> in the Sum below throws
                            // on DBNull.
                            if (dr["Cess Amount"] == DBNull.Value)
                            { dr["Cess Amount"] = 0; }
                            dr["E-Commerce GSTIN"] = " ";
                        }
                    }


                    // Rows are grouped by rate and padded place of supply, and Taxable Value and
                    // Cess Amount are summed within each group. For example, rows at 18 and "09"
                    // with 1000 and 500 give a single row with 1500. Type, Applicable % and
                    // E-Commerce GSTIN take the first row's value in each group.
                    var q = (from row in dtMerge.AsEnumerable()
                            group row by new
                            {
                                rate = row.Field<decimal>("Rate"),
                                pos = row.Field<string>("Place Of Supply")
                            } into g
                            select g).Select(g =>
                             {
                                 // NewRow from dtMerge carries dtMerge's schema, so
                                 // CopyToDataTable gives a table with the same columns.
                                 DataRow r = dtMerge.NewRow();
                                 r["Rate"] = g.Key.rate;
                                 r["Type"] = g.Select(x => x.Field<string>("Type")).First(); 
                                 r["Place Of Supply"] = g.Key.pos;
                                 r["Applicable % of Tax Rate"] = g.Select(x => x.Field<string>("Applicable % of Tax Rate")).First(); 
                                 r["Taxable Value"] = g.Sum(x => x.Field<decimal>("Taxable Value"));
                                 r["Cess Amount"] = g.Sum(x => x.Field<decimal>("Cess Amount"));
                                 r["E-Commerce GSTIN"] = g.Select(x => x.Field<string>("E-Commerce GSTIN")).First(); 
                                 return r;
                             });


                    DataTable dt = q.CopyToDataTable();

                    gridB2CS.DataSource = dt;
                    for (int j = 0; j < gridB2CS.Rows.Count; j++)
                    {
                            // Each cell still holds the two-digit code, so it converts to int, and
                            // is then rewritten as code, a hyphen and the state name, for example
                            // "09-" followed by the name.
                            int _state = Convert.ToInt32(gridB2CS.Rows[j].Cells["Place Of Supply"].Value);
                            gridB2CS.Rows[j].Cells["Place Of Supply"].Value = gridB2CS.Rows[j].Cells["Place Of Supply"].Value + "-" + clsStaticMember.getStateNameByCode(_state).ToString();
                    }
                    
                    // "0.00##" shows at least two and at most four decimals: 1500.5 shows as
                    // 1500.50 and 12.34567 as 12.3457.
                    gridB2CS.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                    gridB2CS.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gridB2CS.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    gridB2CS.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Sets the SBT filters for taxable sale invoices, the report period, the type and M_ID,
        /// and then queries the local outward services bill type. The bill type is passed wrapped
        /// in single quotes, as SQL list text.
        /// </summary>
        private DataTable getOutwardServiceB2cs()
        {

                objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                objSbt.F_COMP = clsGstReportStaticMember.F_STTYPE;
                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.F_DATE = clsGstReportStaticMember.stDt_Gstr1;
                objSbt.ENDDT = clsGstReportStaticMember.endDt_Gstr1;
                string _billType = "'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "'";
                DataTable dt=objSbt.getB2csOutwardServics(_billType);

                return dt;
        }


        /// <summary>
        /// Local bill types are passed as a quoted, comma-separated list ('a','b','c'). STTYPE and
        /// WHAT_TODO choose the type and whether normal or replacement entries are read.
        /// </summary>
        private DataTable getB2CS(DateTime STDT, DateTime ENDDT,char STTYPE, char WHAT_TODO)
        {
            string _billType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "'" + ",'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "'"+",'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL+"'";
            objSpt.F_STTYPE = STTYPE;
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_DATE = STDT;
            objSpt.ENDDT = ENDDT;
            objSpt.F_WHATTODO = WHAT_TODO;
            DataTable dt=objSpt.getB2CSGstr1(_billType);
            // Place Of Supply is added as the first column and left empty for local rows. This
            // empty value is what fillB2cs and addOutward use to recognise local rows.
            dt.Columns.Add("Place Of Supply", typeof(string)).SetOrdinal(0);
            dt.Columns["Place Of Supply"].MaxLength = 32;

            _billType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'" + ",'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "'"; ;
            // Merge appends the IGST rows, matching columns by name.
            dt.Merge(objSpt.getB2CSGstr1_Igst(_billType));

            //for sorting
            DataView dv = dt.DefaultView;
            // Sorting the DefaultView and calling ToTable gives a new table in ascending rate
            // order.
            dv.Sort = "[Rate] ASC";
            dt = dv.ToTable();
            return dt;
        }


        /// <summary>
        /// Takes each replacement rate off the normal row with the same rate and place of supply,
        /// changing dtN in place. Example: normal 1000 at 5 less a replacement of 200 at 5 leaves
        /// 800.
        /// </summary>
        internal static DataTable b2csNormalMinusReplace(DataTable dtN, DataTable dtR)
        {
            

                      
            DataRow _drR, _drN;
            bool _isMatch = false;
            // Clearing ReadOnly lets the netting below write into these columns.
            dtN.Columns["Taxable Value"].ReadOnly = false;
            dtN.Columns["Cess Amount"].ReadOnly = false;                  
            for (int r = 0; r < dtR.Rows.Count;r++ )
            {
                _isMatch = false;
                _drR = dtR.Rows[r];

                for (int n = 0; n < dtN.Rows.Count; n++)
                {
                    _drN = dtN.Rows[n];
                    // Only the first normal row at a rate and place of supply is netted, so normal
                    // rows are expected to have only one row per rate and place at this point.
                    if (Convert.ToDecimal(_drN["Rate"]) == Convert.ToDecimal(_drR["Rate"]) && _drN["Place Of Supply"].ToString() == _drR["Place Of Supply"].ToString())
                    {
                        // Cess is netted the same way as taxable value. Convert.ToDecimal reads
                        // DBNull as 0, so a null on either side counts as zero.
                        _drN["Taxable Value"] = Convert.ToDecimal(_drN["Taxable Value"]) - Convert.ToDecimal(_drR["Taxable Value"]);
                        _drN["Cess Amount"] = Convert.ToDecimal(_drN["Cess Amount"]) - Convert.ToDecimal(_drR["Cess Amount"]);
                        dtN.AcceptChanges();
                        _isMatch = true;
                        break;
                    }
                }

                // A replacement rate with no normal row is added with a negative value.
                if (!_isMatch)
                {
                    _drN = dtN.NewRow();
                    _drN["Rate"] = _drR["Rate"];
                    _drN["Place Of Supply"] = _drR["Place Of Supply"];
                    // Null values stay null here, so fillB2cs later drops the row when its taxable
                    // value is null.
                    _drN["Taxable Value"] = _drR["Taxable Value"] == DBNull.Value ? (object)DBNull.Value : -Convert.ToDecimal(_drR["Taxable Value"]);
                    _drN["Cess Amount"] = _drR["Cess Amount"] == DBNull.Value ? (object)DBNull.Value : -Convert.ToDecimal(_drR["Cess Amount"]);
                    dtN.Rows.Add(_drN);

                }
            }
           
            return dtN;
        }


        /// <summary>
        /// Adds an outward service value to the first local row at the same rate, or adds a new
        /// row with zero cess. Example: 500 at 18 added to 2000 at 18 gives 2500.
        /// </summary>
        internal static DataTable addOutward(DataTable dt,decimal rate,decimal taxableVal)
        {
            // Rate is made writable too, because a new row may need it set.
            dt.Columns["Rate"].ReadOnly = false;
            dt.Columns["Taxable Value"].ReadOnly = false;
            dt.Columns["Cess Amount"].ReadOnly = false;
            DataRow dr;
            bool isAdded = false;
            for (int i=0;i<dt.Rows.Count;i++)
            {
                dr = dt.Rows[i];
                // Only local rows match, meaning those with an empty place of supply.
                // DBNull.ToString() gives "", so a row whose place is null also counts as local.
                if (Convert.ToDecimal(dr["Rate"])==rate && dr["Place Of Supply"].ToString() == "")
                {
                    dr["Taxable Value"] = Convert.ToDecimal(dr["Taxable Value"]) + taxableVal;
                    isAdded = true;
                    break;
                }
            }

            if (!isAdded)
            {
                // The new row's place of supply stays null, so fillB2cs treats it as a local row
                // under the home state.
                DataRow _dr = dt.NewRow();
                _dr["Rate"] = rate;
                _dr["Taxable Value"] = taxableVal;
                _dr["Cess Amount"] = 0;
                dt.Rows.Add(_dr);
            }



            return dt;
        }


    }
}
