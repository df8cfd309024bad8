/*
 * Returns the twelve months ordered April through March, each paired with its calendar number.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    class clsMonthList
    {
        internal static List<clsMonth> getMonthList()
        {
            // A new list is built on every call, so a caller can change it without affecting
            // others.
            return new List<clsMonth>()
            {
                new clsMonth(){NAME = "April",NO=4},
                new clsMonth(){NAME = "May",NO=5},
                new clsMonth(){NAME = "June",NO=6},
                new clsMonth(){NAME = "July",NO=7},
                new clsMonth(){NAME = "August",NO=8},
                new clsMonth(){NAME = "September",NO=9},
                new clsMonth(){NAME = "October",NO=10},
                new clsMonth(){NAME = "November",NO=11},
                new clsMonth(){NAME = "December",NO=12},
                new clsMonth(){NAME = "January",NO=1},
                new clsMonth(){NAME = "February",NO=2},
                new clsMonth(){NAME = "March",NO=3}
            };
        }

       
    }
}
