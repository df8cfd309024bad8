/*
 * Holds an access token, its token type and its expiry as strings.
 */
namespace GstBilling.ServiceWork
{
    class clsLoginMember
    {
        public string access_token { get; set; }
        internal string token_type { get; set; }
        internal string expires_in { get; set; }
    }
}
