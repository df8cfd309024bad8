/*
 * Declares a handler type for MDI updates that receives one string value.
 */
namespace GstBilling
{
    public delegate void UpdateMdiHandler(string strValue);
}
