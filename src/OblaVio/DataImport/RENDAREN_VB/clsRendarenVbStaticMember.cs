/*
 * Holds fixed settings for this import: a database password and two code strings.
 */
using System.Windows.Forms;

namespace OblaVio.DataImport.RENDAREN_VB
{
    class clsRendarenVbStaticMember
    {

        internal static string MDB_PASSWORD = "<MDB_PASSWORD>";
        internal static string PAKKA_CODE = "10001";
        internal static string KACHA_CODE = "10000";

    }
}
