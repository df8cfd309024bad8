using System.Data;

namespace GstBilling.MemoryTable
{
    /// <summary>
    /// In-memory copy of the PSM row (the passwords of the screens), filled from
    /// clsStaticMember.dtPsm.
    /// </summary>
    class clsPsmMemory
    {
        internal static DataRow drPsm;

        internal static void fillPmsMemory()
        {
            DataTable dt = AppClass.clsStaticMember.dtPsm;
            drPsm = (dt != null && dt.Rows.Count > 0) ? dt.Rows[0] : null;
        }
    }
}
