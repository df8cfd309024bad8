namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// The tax options that clsStaticMember.IsGstValid takes: 0 for CGST, 1 for SGST and 2 for
    /// IGST.
    /// </summary>
    internal static class Tax_Type
    {
        internal const int CGST = 0;
        internal const int SGST = 1;
        internal const int IGST = 2;
    }
}
