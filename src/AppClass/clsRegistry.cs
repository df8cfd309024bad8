/*
 * Stores and reads a YES/NO value LCK_GBILL under the current user's SOFTWARE\GBILL key;
 * regIsActive treats anything except "NO" as active.
 */
using Microsoft.Win32;

namespace GstBilling.AppClass
{
    class clsRegistry
    {
        internal static void regWriteActive(bool IsActive)
        {
            RegistryKey k = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\GBILL");
            if (IsActive)
            {
                k.SetValue("LCK_GBILL", "YES");
            }
            else
            {
                k.SetValue("LCK_GBILL", "NO");
            }
            k.Close();
        }

        internal static bool regIsActive()
        {
            string retVal = "";
            bool bTrueOrFalse = true;
            try
            {
                RegistryKey a = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\GBILL");
                if (a != null)
                {
                    // A missing value makes ToString throw, and the empty catch then leaves the
                    // result true.
                    retVal = a.GetValue("LCK_GBILL").ToString();
                    a.Close();
                    if (retVal == "NO")
                        bTrueOrFalse = false;
                }
                else
                {
                    // If the key does not exist yet, it is created with YES and the result stays
                    // true.
                    regWriteActive(true);
                }
            }
            catch
            {
            }
            return bTrueOrFalse;
        }
    }
}
