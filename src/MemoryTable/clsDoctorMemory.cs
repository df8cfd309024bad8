/*
 * Declares clsDoctorMemory, a class with no members.
 */
namespace GstBilling.MemoryTable
{
    class clsDoctorMemory
    {
    }
}
