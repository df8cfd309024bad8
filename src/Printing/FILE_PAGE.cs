namespace GstBilling.Printing
{
    /// <summary>
    /// The paper lengths of a one-column print, in inches, as the print classes hold them in
    /// PAPER_SIZE.
    /// </summary>
    enum FILE_PAGE
    {
        SAMLLE_1_COL_6_INCH = 6,
        SAMLLE_1_COL_8_INCH = 8
    }
}
