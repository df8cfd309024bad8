namespace GstBilling.StaticMember
{
    class clsThirdPartyPvder
    {
        /// <summary>
        /// Two-letter codes that identify each third-party provider.
        /// </summary>
        internal static string RENDAREN = "CP";
        internal static string IMS = "IM";
        internal static string AIOCD = "AI";
        internal static string RETAILIO = "RE";
        internal static string PHARMARACK = "RK";
    }
}
