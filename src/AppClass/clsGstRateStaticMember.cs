/*
 * Holds five fixed GST percentage rates, 0, 5, 12, 18 and 28, for other code to read.
 */
namespace GstBilling.AppClass
{
    class clsGstRateStaticMember
    {
        internal static decimal gst0 = 0;
        internal static decimal gst5 = 5;
        internal static decimal gst12 = 12;
        internal static decimal gst18 = 18;
        internal static decimal gst28 = 28;

    }
}
