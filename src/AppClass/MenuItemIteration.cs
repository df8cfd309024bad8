/*
 * Flattens a MenuStrip into one list of its menu items, visiting each top-level item and then its
 * drop-down items recursively, so every parent comes before its children in depth-first order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    public class MenuItemIteration
    {
        public static class GetAllMenuStripItems
        {
            public static List<ToolStripMenuItem> GetItems(MenuStrip menuStrip)
            {
                var itemsToCheck = new List<ToolStripMenuItem>();

                // Top-level items are cast directly, so each of them must be a ToolStripMenuItem.
                foreach (ToolStripMenuItem item in menuStrip.Items)
                {
                    GetMenuItems(item, itemsToCheck);
                }
                return itemsToCheck;
            }

            private static void GetMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items)
            {
                items.Add(item);
                foreach (var dropDownItem in item.DropDownItems)
                {
                    // Separators and other non-menu items are skipped.
                    if (dropDownItem is ToolStripMenuItem)
                    {
                        GetMenuItems((ToolStripMenuItem)dropDownItem, items);
                    }
                }
            }
        }
    }
}
