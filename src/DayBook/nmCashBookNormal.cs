/*
 * Lists seven cash book values, numbered 0 (AC_FONT) to 6 (CASH_BAL).
 */
namespace GstBilling.DayBook
{
    public enum nmCashBookNormal
    {
        AC_FONT,
        DATE, NARR, TOT,
        TOT_CLOSE, TOT_GRAND, CASH_BAL
    }
}
