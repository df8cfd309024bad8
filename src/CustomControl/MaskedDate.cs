/*
 * Edits a date as day/month/year text under the mask 00/00/0000 and exposes it as a DateTime
 * through Value. Focus events swap the colours from clsColor and select the whole text, so typing
 * replaces the old date. When the control is created it takes today's date, capped at
 * clsStaticMember.ENDDT when IsMaxMin is set. OnValidating repairs whatever was typed, filling
 * blanks from today and from the STDT and ENDDT years. When IsMaxMin is true it then forces the
 * result into the STDT..ENDDT range.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.AppClass;
using System.Globalization;

namespace GstBilling.CustomControl
{
    public class MaskedDate : MaskedTextBox
    {
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        /// <summary>
        /// Backs IsMaxMin; true by default, so a new control limits dates to the STDT..ENDDT range
        /// unless told otherwise.
        /// </summary>
        bool _isMaxMin = true;
        public MaskedDate()
            : base()
        {
            // Value writes dd/MM/yyyy text, which fits this mask digit for digit; the same pair is
            // set again after InitializeComponent.
            this.Mask = "00/00/0000";
            this.Value = DateTime.Now.Date;
            InitializeComponent();
            this.Mask = "00/00/0000";
            this.Value = DateTime.Now.Date;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public DateTime MaxDate { get; set; }
        public DateTime MinDate { get; set; }
        public string CustomFormat { get; set; }
        public bool IsMaxMin
        {
            get
            {
                return _isMaxMin;
            }
            set
            {
                _isMaxMin = value;
            }
        }

        /// <summary>
        /// Reads parse the text only when every mask position is filled; a partial entry yields
        /// DateTime.Now with its time of day, not today at midnight. Writes always store dd/MM/yyyy
        /// text.
        /// </summary>
        public DateTime Value
        {
            get
            {
                if (MaskFull == true)
                    return clsDate.getDateFormStr_British(this.Text);
                else
                    return DateTime.Now;
            }
            set { this.Text = value.ToString("dd/MM/yyyy"); }
        }
        /// <summary>
        /// OnEnter and OnGotFocus both apply the editing colours and select all the text.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            focusColor();
            this.SelectAll();
            base.OnEnter(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            focusColor();
            this.SelectAll();
            base.OnGotFocus(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            UnfocusColor();
            base.OnLeave(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            UnfocusColor();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Fixes size and font, then overwrites any earlier text with today, or with ENDDT when
        /// IsMaxMin is set and today is past it. Errors are shown in a message box, and base
        /// creation still runs.
        /// </summary>
        protected override void OnCreateControl()
        {
            try
            {
                this.Size = new Size(125, 23);
                Font = new Font("Verdana", 11.25f, FontStyle.Bold);
                if (_isMaxMin)
                {
                    if (DateTime.Now.Date > clsStaticMember.ENDDT)
                        this.Text = clsStaticMember.ENDDT.ToString("dd/MM/yyyy");
                    else
                        this.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
                else
                {
                    this.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            base.OnCreateControl();
        }

        private void focusColor()
        {
            BackColor = clsColor.CcEditingBackClr;
            ForeColor = clsColor.CcEditingForeClr;
        }
        private void UnfocusColor()
        {
            BackColor = clsColor.CcEndEditBackClr;
            ForeColor = clsColor.CcEndEditForeClr;
        }

        /// <summary>
        /// Never sets e.Cancel: it corrects the text instead of rejecting it, so every path ends
        /// with valid dd/MM/yyyy text.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            DateTime dt;
            int dayUser = 0, monthUser = 0, yearUser = 0, days = 0; ;
            String[] date = null;
            if (MaskCompleted)
            {
                // A complete entry that is not a real date, such as 31/02/2024, becomes today's
                // date.
                if (DateTime.TryParseExact(Text, "dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt) == false)
                {
                    this.Text = DateTime.Now.ToString("dd/MM/yyyy");
                }
                else
                {
                    this.Text = dt.ToString("dd/MM/yyyy");
                }
            }
            else
            {
                // The default day limit is the length of the current month; it is replaced below
                // once a valid month is known.
                days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

                // A part left blank trims to an empty string and counts as 0.
                date = Text.Split(new char[] { '/' });
                dayUser = date[0].Trim() == "" ? 0 : Convert.ToInt32(date[0].Trim());
                monthUser = date[1].Trim() == "" ? 0 : Convert.ToInt32(date[1].Trim());
                yearUser = date[2].Trim() == "" ? 0 : Convert.ToInt32(date[2].Trim());

                // Nothing typed at all means today.
                if (dayUser == 0 && monthUser == 0 && yearUser == 0)
                {
                    dayUser = DateTime.Now.Day;
                    monthUser = DateTime.Now.Month;
                    yearUser = DateTime.Now.Year;
                }
                else if (monthUser > 12)
                {
                    // A month above 12 discards the whole entry and picks the first day of STDT's
                    // month and year.
                    dayUser = 1;
                    monthUser = clsStaticMember.STDT.Month;
                    yearUser = clsStaticMember.STDT.Year;
                }
                else
                {
                    if (monthUser > 0 && monthUser <= 12)
                    {
                        // The day limit uses the current year, so February is checked against this
                        // year's length, not the year chosen below.
                        days = DateTime.DaysInMonth(DateTime.Now.Year, monthUser);
                    }
                    if (dayUser == 0)
                    {
                        dayUser = DateTime.Now.Day;
                    }
                    // Example: 31/04 gives days 30, so the day becomes 30.
                    if (dayUser > days)
                    {
                        dayUser = days;
                    }

                    // Only 0 can reach here, since months above 12 took the earlier branch; it
                    // becomes the current month.
                    if (monthUser == 0 || monthUser > 12)
                    {
                        monthUser = DateTime.Now.Month;
                    }

                    // Any typed year is ignored: months 1 to 3 take ENDDT's year, all others
                    // STDT's. Example: 15/06 with STDT in 2023 becomes 15/06/2023.
                    if (monthUser >= 1 && monthUser <= 3)
                    {
                        yearUser = clsStaticMember.ENDDT.Year;
                    }
                    else
                    {
                        yearUser = clsStaticMember.STDT.Year;
                    }
                }
                // Rebuilds zero-padded dd/MM/yyyy text so the exact parse below can match.
                Text = dayUser.ToString("00") + "/" + monthUser.ToString("00") + "/" + yearUser.ToString("0000");
            }

            // Catches rebuilt dates that still don't exist, e.g. 29/02 clamped against a leap
            // current year but landing in a non-leap STDT or ENDDT year; these fall back to today.
            if (DateTime.TryParseExact(Text, "dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt) == false)
            {
                this.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }

            // Text is now valid dd/MM/yyyy, so each of the three parts converts without a blank.
            date = Text.Split(new char[] { '/' });

            dayUser = Convert.ToInt32(date[0].Trim());
            monthUser = Convert.ToInt32(date[1].Trim());
            yearUser = Convert.ToInt32(date[2].Trim());

            DateTime dtUser = clsDate.getDateFormStr_British(dayUser.ToString("00") + "/" + monthUser.ToString("00") + "/" + yearUser.ToString("0000"));

            // Inclusive range check; anything outside it, including today from the fallbacks,
            // becomes STDT rather than the nearer bound.
            if (IsMaxMin)
            {
                if (dtUser >= clsStaticMember.STDT && dtUser <= clsStaticMember.ENDDT)
                {
                    this.Text = dtUser.ToString("dd/MM/yyyy");
                }
                else
                {
                    this.Text = clsStaticMember.STDT.ToString("dd/MM/yyyy");
                }
            }
            else
            {
                this.Text = dtUser.ToString("dd/MM/yyyy");
            }
            base.OnValidating(e);
        }

    }
}
