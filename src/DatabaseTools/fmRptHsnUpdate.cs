namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Finds RPT goods return lines by product name prefix, return date and HSN code. It flags lines whose
    /// code has no description in the HSN lookup and writes corrected codes back by the hidden ID.
    /// The screen is the Sale HSN Update's, on the RPT table.
    /// </summary>
    public class fmRptHsnUpdate : fmSptHsnUpdate
    {
        public fmRptHsnUpdate() : base("RPT", "F_RPTNO", "Goods Return HSN Update")
        {
            this.Name = "fmRptHsnUpdate";
        }
    }
}
