/*
 * Holds two string properties, c and n, with plain get and set accessors.
 */
using GstBilling.DbClass;

class clsHsnMember
{
    public string c { get; set; }
    public string n { get; set; }
}
