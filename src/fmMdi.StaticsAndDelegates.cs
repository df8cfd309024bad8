/*
 * Adds static state to fmMdi: primary screen width and height, which start at 0, and an
 * IsClosingChecked flag that starts true. It also declares three delegate types: two that take a
 * label string and one with no arguments, all returning nothing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.Rpt;
using GstBilling.DbClass;
using GstBilling.AppClass;
using CrystalDecisions.Windows.Forms;
using System.Timers;
using DataTable = System.Data.DataTable;
using System.ServiceProcess;
using CrystalDecisions.CrystalReports.Engine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using Ionic.Zip;



namespace GstBilling
{
    public partial class fmMdi : Form, IMessageFilter
    {
        public static int primaryScreenWidth = 0;
        public static int primaryScreenHeight = 0;
        public static bool IsClosingChecked = true;

        public delegate void UpdateMessage(string label);


        public delegate void UpdateMessageHide();


        public delegate void UpdateTime(String label);




    }
}
