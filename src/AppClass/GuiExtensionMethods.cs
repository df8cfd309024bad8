/*
 * Adds extension methods used across the forms for control state, a pop-up message panel, grid
 * painting and quoted strings. ShowMessage and HideMessage share one static panel field.
 * ShowMessage adds a new panel to the given control and stores it there. HideMessage hides
 * whatever panel is stored, whichever control it is called on, so only the latest panel can be
 * hidden this way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UcDisplay;
using System.Reflection;

namespace GstBilling.AppClass
{
    public static class GuiExtensionMethods
    {
        /// <summary>
        /// Null until the first ShowMessage call, so HideMessage does nothing before then.
        /// </summary>
        private static ucMessageBox pnlMessage;

        /// <summary>
        /// Recurrsive Method for Control Enableness
        /// </summary>
        /// <param name="con"></param>
        /// <param name="enable"></param>
        public static void Enable(this Control con, Boolean enable = true)
        {
            if (con != null)
            {
                // Children are handled before the control itself, depth first, so one call on a
                // root sets its whole subtree.
                foreach (Control c in con.Controls)
                {
                    c.Enable( enable );
                }
                try
                {
                    // Forms are skipped, so their children change but the window stays enabled.
                    // Invoke runs the change on the control's UI thread, and any exception from it
                    // is ignored.
                    if (!( con is Form ))
                    {
                        con.Invoke( (MethodInvoker) ( () => con.Enabled = enable ) );
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        ///  Method for Showing Message
        /// </summary>
        /// <param name="con"></param>
        /// <param name="strMsz"></param>
        public static void ShowMessage( this Control con, String strMsz )
        {
            pnlMessage = new ucMessageBox();

            pnlMessage.LblMessage.Text = strMsz;

            con.Controls.Add( pnlMessage );
            // Centres the panel within the control's size; for example, a 400x300 control and a
            // 200x100 panel give location (100, 100).
            pnlMessage.Location = new Point( ( ( con.Width ) - ( pnlMessage.Width ) ) / 2, ( ( con.Height - ( pnlMessage.Height ) ) ) / 2 );
            pnlMessage.Show();
            pnlMessage.BringToFront();
         
        }

        /// <summary>
        /// Hide Message Box
        /// </summary>
        /// <param name="con"></param>
        public static void HideMessage( this Control con )
        {
            if (pnlMessage != null)
            {
                pnlMessage.Hide();
            }
        }

        /// <summary>
        /// To Set Double Buffered Property on DataGridView
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="setting"></param>
        public static void DoubleBuffered( this DataGridView dgv, bool setting )
        {
            Type dgvType = dgv.GetType();
            // DoubleBuffered is a protected member of Control, so it is reached through reflection
            // with NonPublic binding.
            PropertyInfo pi = dgvType.GetProperty( "DoubleBuffered",
                  BindingFlags.Instance | BindingFlags.NonPublic );
            pi.SetValue( dgv, setting, null );
        }

        /// <summary>
        /// To Strip Quotes from Result
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        internal static string StripQuotes(this string s)
        {
            // One quote is removed from each end only when both ends have one; a string quoted on
            // one side only is returned unchanged.
            if (s.EndsWith( "\"" ) && s.StartsWith( "\"" ))
            {
                return s.Substring( 1, s.Length - 2 );
            }
            return s;
        }

    }
}
