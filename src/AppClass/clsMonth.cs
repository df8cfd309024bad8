/*
 * Pairs a month's display name with its number.
 */
namespace GstBilling.AppClass
{
    class clsMonth
    {
        public string NAME { get; set; }
        public int NO { get; set; }
    }
}
