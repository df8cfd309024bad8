/*
 * Holds a status code plus success and error message text for a service response.
 */
namespace GstBilling.ServiceWork
{
    class clsResponseMember
    {
        public int StatusCode { get; set; }
        public string SucessMessage { get; set; }
        public string ErrorMessage { get; set; }
        public clsResponseMember() { }
    }
}
