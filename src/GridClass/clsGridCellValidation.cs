/*
 * Static KeyPress handlers that filter what a user may type into a text field. Each one sets
 * e.Handled to true to drop a key, or leaves it false or unchanged to let the key through. Three
 * patterns recur: a fixed letter set, a regex test on the text the key would produce, and
 * single-character code fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GstBilling.GridClass
{
    class clsGridCellValidation
    {
        public static void charValueKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys and any Unicode letter pass. Digits, spaces and punctuation are
            // dropped.
            if (char.IsControl(e.KeyChar) || char.IsLetter(e.KeyChar))
                return;

            e.Handled = true;
        }

        public static void charValue_YesNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (code 8) is exempt. Other control keys such as Enter are not in the
            // set and are dropped. Case is kept as typed, so both 'y' and 'Y' can appear.
            string y = "YNyn";
            // backspace
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (!y.Any(chr => chr == e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        public static void charValue_SelfBrkgType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This follows the same pattern with a wider set. charValue_GoodsReturnType_KeyPress
            // below adds F/f to it.
            string y = "BbEeNnDdSsQqRrLlUu";
            // backspace
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (!y.Any(chr => chr == e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        public static void charValue_GoodsReturnType_KeyPress(object sender, KeyPressEventArgs e)
        {
            string y = "BbEeNnDdSsQqRrLlUuFf";
            // backspace
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (!y.Any(chr => chr == e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        public static void decimalValueKeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is inserted at the caret and '1' is appended before matching. With '12',
            // typing '.' tests '12.1' and passes. With '12.5', typing '.' tests '12.5.1' and is
            // dropped. A leading '.' fails the \d+ test.
            Regex regex = new Regex(@"^\d+[.]?\d*$");
            // If sender is not a TextBox or subclass, this cast throws InvalidCastException.
            TextBox tb = (TextBox)sender;

            if (char.IsControl(e.KeyChar))
                return;

            if (!regex.IsMatch(tb.Text.Insert(tb.SelectionStart, e.KeyChar.ToString()) + "1"))
                e.Handled = true;
        }

        public static void decimalValueKeyPress_negative(object sender, KeyPressEventArgs e)
        {
            // Here the appended '1' lets partial input through: '-' typed into an empty box tests
            // '-1', and '.' after '5' tests '5.1'.
            Regex regex = new Regex(@"^-?[0-9]\d*(\.\d+)?$");
            TextBox tb = (TextBox)sender;

            if (char.IsControl(e.KeyChar))
                return;

            if (!regex.IsMatch(tb.Text.Insert(tb.SelectionStart, e.KeyChar.ToString()) + "1"))
                e.Handled = true;
        }

        public static void DealKeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace, '.', '+', '%' and 'G'/'g' are allowed. Of these, only '.', '+'
            // and '%' are held to one occurrence in the current text.
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
                if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '+' && e.KeyChar != '%' && e.KeyChar != 'G' && e.KeyChar != 'g')
                {
                    e.Handled = true;
                    return;
                }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                e.Handled = true;
            if (e.KeyChar == '+' && (sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                e.Handled = true;
            if (e.KeyChar == '%' && (sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                e.Handled = true;
        }

        public static void intValueKeyPress(object sender, KeyPressEventArgs e)
        {
            // With '1' appended, '7' typed into an empty box tests '71' and passes, while '-' or
            // '.' always fails.
            Regex regex = new Regex(@"^[0-9]+$");
            TextBox tb = (TextBox)sender;
            
            if (char.IsControl(e.KeyChar))
                return;

            if (!regex.IsMatch(tb.Text.Insert(tb.SelectionStart, e.KeyChar.ToString()) + "1"))
                e.Handled = true;
        }

        public static void NrfKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Once one character is present, every non-control key is dropped, even when that
            // character is selected. The next check then admits only n, r or f in either case.
            if (tb.Text.Length == 1 && !char.IsControl(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar != 'n' && e.KeyChar != 'r' && e.KeyChar != 'f' && e.KeyChar != 'N' && e.KeyChar != 'R' && e.KeyChar != 'F' && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        public static void NFKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text.Length == 1 && !char.IsControl(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar != 'n' && e.KeyChar != 'f' && e.KeyChar != 'N' && e.KeyChar != 'F' && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        public static void LRMKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text.Length == 1 && !char.IsControl(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar != 'l' && e.KeyChar != 'r' && e.KeyChar != 'm' && e.KeyChar != 'L'
                && e.KeyChar != 'R' && e.KeyChar != 'M' &&
                !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        public static void charValue_BD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This uses the yes/no pattern for B/D, and charValue_AT_KeyPress repeats it for A/T.
            string y = "BDbd";
            // backspace
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (!y.Any(chr => chr == e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        public static void charValue_AT_KeyPress(object sender, KeyPressEventArgs e)
        {
            string y = "ATat";
            // backspace
            if (e.KeyChar == 8)
            {
                e.Handled = false;
                return;
            }

            if (!y.Any(chr => chr == e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }
    }
}
