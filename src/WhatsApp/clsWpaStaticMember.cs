/*
 * Holds WhatsApp messaging settings and queues MSZ message records for a party's ledger or bill.
 */
using System;

namespace GstBilling.WhatsApp
{
    class clsWpaStaticMember
    {
        public static int WHATSAPP_PROCESS_ID = 0;
        public static string MESSAGE_SIGNATURE_WPA;
        internal static string MSZ_RSP_INVALID_NO = "Invalid Number";
        public static string SEESION_PATH = "";
        /// <summary>
        /// Read once from application settings when the class is first used; later settings changes
        /// need a reassignment to show up here.
        /// </summary>
        public static double MSZ_INTERVAL = Properties.Settings.Default.WpaInterval;

        public static string ATTCHED_IMG_1 = Properties.Settings.Default.WpaAttachedImage;


        internal static void partyLegerMessageCreate(int AMS_ID)
        {
            DbClass.MSZ msz = new DbClass.MSZ();
            // Loads the party into clsAmsMemory's static fields, which the next lines read, so
            // this call must come first.
            MemoryTable.clsAmsMemory.getDetailById(AMS_ID);

            msz.MOB = MemoryTable.clsAmsMemory.A_PH_OFF;
            // TXT holds the party id, not message text, and the message type set below tells the
            // ids apart.
            msz.TXT = AMS_ID.ToString();
            msz.CRDT = DateTime.Now;
            msz.SNT_DT = null;
            msz.RSP = "";
            msz.TYP = EntryStaticMember.clsMszStaticMember.TYP_PARTY_LEDGER_WA;
            msz.SCH_DT = DateTime.Now;
            // Each number shorter than 10 characters is skipped, so a party may get zero, one or
            // two saves from the same msz object with only MOB changed.
            if (msz.MOB.Length >= 10)
            {
                msz.SaveMSZ();
            }

            msz.MOB = MemoryTable.clsAmsMemory.A_MOBILE;
            if (msz.MOB.Length >= 10)
            {
                msz.SaveMSZ();
            }
        }

        internal static void partyBillMessageCreate(int SBT_ID, int AMS_ID)
        {
            DbClass.MSZ msz = new DbClass.MSZ();
            MemoryTable.clsAmsMemory.getDetailById(AMS_ID);

            msz.MOB = MemoryTable.clsAmsMemory.A_PH_OFF;
            // Here TXT carries the bill id, while the party only supplies the phone numbers.
            msz.TXT = SBT_ID.ToString();
            msz.CRDT = DateTime.Now;
            msz.SNT_DT = null;
            msz.RSP = "";
            msz.TYP = EntryStaticMember.clsMszStaticMember.TYP_BILL_WA;
            msz.SCH_DT = DateTime.Now;
            if (msz.MOB.Length >= 10)
            {
                msz.SaveMSZ();
            }

            msz.MOB = MemoryTable.clsAmsMemory.A_MOBILE;
            if (msz.MOB.Length >= 10)
            {
                msz.SaveMSZ();
            }
        }
    }
}
