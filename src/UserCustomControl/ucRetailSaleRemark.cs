/*
 * Lets the user add a discount, diagnosis and remark to a retail sale that may consist of a bill
 * record (the F fields, shown in grpBill) and an estimate record (the C fields, shown in
 * grpEstimate). The caller sets the mode flags, record ids, IsSave and the unrounded totals, then
 * calls LoadCustom. LoadCustom lays out the groups and, when IsSave is false, loads stored values
 * through fillControlOnModify. While the user types, the TextChanged handlers keep percent and
 * amount discounts mutually exclusive; on Validating, the discount handlers recompute the rounded
 * grand total and its round-off. Leaving a remark box writes the record back through sbtUpdate.
 * Leaving the estimate remark, or the bill remark in bill-only mode, also hides the control and
 * resets its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;


namespace GstBilling.UserCustomControl
{
    public partial class ucRetailSaleRemark : UserControl
    {
        #region FIELDS

        /// <summary>
        /// One SBT instance is reused for every load and save; clearTxt replaces it with a fresh
        /// one.
        /// </summary>
        SBT objSbt = new SBT();
        /// <summary>
        /// Round-off of the bill total (unrounded minus rounded), set by the bill discount handlers
        /// and written as F_ROUND by sbtUpdate.
        /// </summary>
        decimal ROUND_OFF_F;
        /// <summary>
        /// Round-off of the estimate total, set by the estimate discount handlers and written as
        /// F_ROUND by sbtUpdate.
        /// </summary>
        decimal ROUND_OFF_C;
        /// <summary>
        /// Designer position of grpEstimate, kept so LoadCustom can move the group back after an
        /// earlier estimate-only layout moved it up.
        /// </summary>
        Point estimateLocation;

        #endregion

        #region PROPERTY

        /// <summary>
        /// LoadCustom treats IsBillAndEstimate as showing both groups; otherwise IsBill and
        /// IsEstimate each choose one group.
        /// </summary>
        public bool IsEstimate { get; set; }
        public bool IsBill { get; set; }
        public bool IsBillAndEstimate { get; set; }

        public int SBT_ID_F { get; set; }
        public int SBT_ID_C { get; set; }

        public char CACR { get; set; }
        public bool IsSave { get; set; }
        /// <summary>
        /// Base totals the discounts are taken from; set by the caller, or by fillControlOnModify
        /// when IsSave is false.
        /// </summary>
        public decimal AMT_WITHOUT_ROUND_C { get; set; }
        public decimal AMT_WITHOUT_ROUND_F { get; set; }

        #endregion

        #region CONSTRUCTOR

        public List<AppClass.clsSaleBillGenrateMember> objSaleMember;

        public ucRetailSaleRemark()
        {
            InitializeComponent();
            estimateLocation = grpEstimate.Location;
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Every call first restores both groups, the estimate position and the full size, so the
        /// layout from an earlier call does not carry over.
        /// </summary>
        internal void LoadCustom()
        {
            grpBill.Show();
            grpEstimate.Show();
            grpEstimate.Location = estimateLocation;
            Size = new Size(805, 204);

            if (!IsBillAndEstimate)
            {
                if (IsBill) grpBill.Show();
                else grpBill.Hide();

                if (IsEstimate) grpEstimate.Show();
                else grpEstimate.Hide();
            }


            if (!IsBillAndEstimate)
            {
                if (!IsBill)
                {
                    // With no bill group, the estimate takes the bill group's place at the top and
                    // the control shrinks to 85 pixels high.
                    grpEstimate.Location = grpBill.Location;
                    Size = new Size(805, 85);
                }

                if (!IsEstimate)
                {
                    // Without the estimate, the height fits the bill group: 94 plus a 10 pixel
                    // margin gives 104.
                    Size = new Size(805, grpBill.Height + 10);
                }
            }

            clsAutoComplete obj = new clsAutoComplete();
            obj.SBT_DIAGNOSIS(txtDiagnosis);

            if (!IsSave)
            {
                fillControlOnModify();
            }

            // Labels show the unrounded base total until a discount handler replaces it with a
            // rounded one; the combined branch sets both labels because fillControlOnModify does
            // not set them in that case.
            if (IsBill) lblGrandTotalPakka.Text = AMT_WITHOUT_ROUND_F.ToString("0.00");
            else if (IsEstimate) lblGrandTotalKacha.Text = AMT_WITHOUT_ROUND_C.ToString("0.00");
            else if (IsBillAndEstimate)
            {
                lblGrandTotalPakka.Text = AMT_WITHOUT_ROUND_F.ToString("0.00");
                lblGrandTotalKacha.Text = AMT_WITHOUT_ROUND_C.ToString("0.00");
            }
        }

        /// <summary>
        /// Reads the stored record for each active part and derives its base total as the stored
        /// total minus the stored round-off; for example, a total of 1173 with a round-off of
        /// -0.168 gives 1173.168.
        /// </summary>
        private void fillControlOnModify()
        {
            if (IsBill)
            {
                objSbt.ID = SBT_ID_F;
                objSbt.GetSBTDetailByID();

                AMT_WITHOUT_ROUND_F = objSbt.BIL_TOT_AM - objSbt.F_ROUND;
                lblGrandTotalPakka.Text = AMT_WITHOUT_ROUND_F.ToString("0.00");
                txtDisPer1.Text = objSbt.TOT_DIS.ToString();
                txtDisAmt1.Text = objSbt.TOT_DIS_AMT.ToString();
                txtDiagnosis.Text = objSbt.F_DIAGNOSIS;
                txtRemark1.Text = objSbt.F_REMARK;
            }
            else if (IsEstimate)
            {
                objSbt.ID = SBT_ID_C;
                objSbt.GetSBTDetailByID();

                AMT_WITHOUT_ROUND_C = objSbt.BIL_TOT_AM - objSbt.F_ROUND;
                lblGrandTotalKacha.Text = AMT_WITHOUT_ROUND_C.ToString("0.00");
                txtDisPer2.Text = objSbt.TOT_DIS.ToString();
                txtDisAmt2.Text = objSbt.TOT_DIS_AMT.ToString();
                txtRemark2.Text = objSbt.F_REMARK;
            }
            else if (IsBillAndEstimate)
            {
                objSbt.ID = SBT_ID_F;
                objSbt.GetSBTDetailByID();
                AMT_WITHOUT_ROUND_F = objSbt.BIL_TOT_AM - objSbt.F_ROUND;
                txtDisPer1.Text = objSbt.TOT_DIS.ToString();
                txtDisAmt1.Text = objSbt.TOT_DIS_AMT.ToString();
                txtDiagnosis.Text = objSbt.F_DIAGNOSIS;
                txtRemark1.Text = objSbt.F_REMARK;

                // The same objSbt is reloaded for the estimate, so the bill values have to be
                // copied out before this point, as the lines above do.
                objSbt.ID = SBT_ID_C;
                objSbt.GetSBTDetailByID();
                AMT_WITHOUT_ROUND_C = objSbt.BIL_TOT_AM - objSbt.F_ROUND;
                txtDisPer2.Text = objSbt.TOT_DIS.ToString();
                txtDisAmt2.Text = objSbt.TOT_DIS_AMT.ToString();
                txtRemark2.Text = objSbt.F_REMARK;


            }
        }

        /// <summary>
        /// Loads the current record before overwriting it; _IsPakka selects the bill boxes and
        /// ROUND_OFF_F, otherwise the estimate boxes and ROUND_OFF_C are used.
        /// </summary>
        private void sbtUpdate(int SBT_ID, bool _IsPakka)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            if (_IsPakka)
            {
                objSbt.TOT_DIS = txtDisPer1.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtDisPer1.Text);
                objSbt.TOT_DIS_AMT = txtDisAmt1.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtDisAmt1.Text);
                objSbt.F_DIAGNOSIS = txtDiagnosis.Text;
                objSbt.F_REMARK = txtRemark1.Text;

                // The saved total is whatever the label shows: the rounded discounted total, or
                // the base total if no discount handler ran.
                objSbt.BIL_TOT_AM = Convert.ToDecimal(lblGrandTotalPakka.Text);

                objSbt.F_ROUND = ROUND_OFF_F;

                objSbt.modifyRetailSaleRemark();



            }
            else
            {
                objSbt.TOT_DIS = txtDisPer2.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtDisPer2.Text);
                objSbt.TOT_DIS_AMT = txtDisAmt2.Text.Trim() == "" ? 0 : Convert.ToDecimal(txtDisAmt2.Text);
                // The estimate record is saved with an empty diagnosis.
                objSbt.F_DIAGNOSIS = "";
                objSbt.F_REMARK = txtRemark2.Text;

                objSbt.BIL_TOT_AM = Convert.ToDecimal(lblGrandTotalKacha.Text);

                objSbt.F_ROUND = ROUND_OFF_C;

                objSbt.modifyRetailSaleRemark();

            }
        }


        #endregion


        #region BILL REMARK

        /// <summary>
        /// In bill-only mode, leaving the bill remark saves the bill and closes the control; in
        /// combined mode it only saves the bill and leaves the control open for the estimate.
        /// </summary>
        private void txtRemark1_Validating(object sender, CancelEventArgs e)
        {
            if (IsBill)
            {
                sbtUpdate(SBT_ID_F, true);
                this.Hide();
                clearTxt();
            } else if (IsBillAndEstimate)
            {
                sbtUpdate(SBT_ID_F, true);
            }
        }

        private void clearTxt()
        {
            txtDiagnosis.Clear();
            txtRemark1.Clear();
            txtRemark2.Clear();
            txtDisPer1.Clear();
            txtDisPer2.Clear();
            txtDisAmt1.Clear();
            txtDisAmt2.Clear();

            // A fresh SBT and zeroed round-offs keep this sale's values out of the next
            // LoadCustom.
            objSbt = new SBT();
            ROUND_OFF_F = 0;
            ROUND_OFF_C = 0;
            IsSave = false;
            IsEstimate = false;
            IsBill = false;
        }

        #endregion

        #region ESTIMATE REMARK

        /// <summary>
        /// Saves the estimate under SBT_ID_C whatever the mode, then hides and resets the control.
        /// </summary>
        private void txtRemark2_Validating(object sender, CancelEventArgs e)
        {
                sbtUpdate(SBT_ID_C, false);
                this.Hide();
                clearTxt();
        }

        #endregion

        #region REMARK OPTION FORM DESIGN

        /// <summary>
        /// Applies the percentage only while the amount discount is zero. For example, base 1234.56
        /// at 5% gives 1234.56 - 61.728 = 1172.832, which rounds to 1173, so ROUND_OFF_F is -0.168
        /// and the label reads 1173.00.
        /// </summary>
        private void txtDiscountPercent1_Validating(object sender, CancelEventArgs e)
        {
            decimal discountInRs = txtDisAmt1.Text == "" ? 0 : Convert.ToDecimal(txtDisAmt1.Text);
            if (discountInRs == 0)
            {
                decimal discountInPer = 0;
                if (txtDisPer1.Text.Trim() != "")
                {
                    discountInPer = Convert.ToDecimal(txtDisPer1.Text);
                }


                decimal TotalAmt = 0;
                TotalAmt = AMT_WITHOUT_ROUND_F;
                TotalAmt = TotalAmt - (TotalAmt * 1 / 100 * discountInPer);


                // Math.Round on a decimal rounds halves to the even neighbour, so 100.5 becomes
                // 100 and 101.5 becomes 102.
                decimal TotalAmtRound = Math.Round(TotalAmt);
                ROUND_OFF_F = TotalAmt - TotalAmtRound;
                lblGrandTotalPakka.Text = TotalAmtRound.ToString("0.00");
            }


        }

        /// <summary>
        /// Flat-amount counterpart of the percent handler, applied only while the percentage is
        /// zero; for example, base 500.40 less 50 gives 450.40, rounded to 450 with a ROUND_OFF_F
        /// of 0.40.
        /// </summary>
        private void txtDiscountRupees1_Validating(object sender, CancelEventArgs e)
        {
            decimal discountInPer = txtDisPer1.Text == "" ? 0 : Convert.ToDecimal(txtDisPer1.Text);
            if (discountInPer == 0)
            {
                decimal discountInRs = 0;
                if (txtDisAmt1.Text.Trim() != "")
                {
                    discountInRs = Convert.ToDecimal(txtDisAmt1.Text);
                }


                decimal TotalAmt = 0;
                TotalAmt = AMT_WITHOUT_ROUND_F;
                TotalAmt = TotalAmt - discountInRs;


                decimal TotalAmtRound = Math.Round(TotalAmt);
                ROUND_OFF_F = TotalAmt - TotalAmtRound;
                lblGrandTotalPakka.Text = TotalAmtRound.ToString("0.00");
            }


        }

        /// <summary>
        /// A nonzero percentage sets the amount box to "0" and locks it. A zero or empty percentage
        /// unlocks it, which keeps the two discount kinds exclusive.
        /// </summary>
        private void txtDiscountPercent1_TextChanged(object sender, EventArgs e)
        {
            if (txtDisPer1.Text.Trim() != "" && Convert.ToDecimal(txtDisPer1.Text) != 0)
            {
                txtDisAmt1.Text = "0";
                txtDisAmt1.ReadOnly = true;
            }
            else
            {
                txtDisAmt1.ReadOnly = false;
            }



        }

        private void txtDiscountRupees1_TextChanged(object sender, EventArgs e)
        {
            // Setting txtDisPer1 to "0" fires that box's TextChanged, whose zero branch leaves
            // txtDisAmt1 editable, so only the box just typed into stays unlocked.
            if (txtDisAmt1.Text.Trim() != "" && Convert.ToDecimal(txtDisAmt1.Text) != 0)
            {
                txtDisPer1.Text = "0";
                txtDisPer1.ReadOnly = true;
            }
            else
            {
                txtDisPer1.ReadOnly = false;
            }


        }

        /// <summary>
        /// Estimate counterpart of txtDiscountPercent1_TextChanged.
        /// </summary>
        private void txtDiscountPercent2_TextChanged(object sender, EventArgs e)
        {
            if (txtDisPer2.Text.Trim() != "" && Convert.ToDecimal(txtDisPer2.Text) != 0)
            {
                txtDisAmt2.Text = "0";
                txtDisAmt2.ReadOnly = true;
            }
            else
            {
                txtDisAmt2.ReadOnly = false;
            }



        }

        /// <summary>
        /// Estimate counterpart of the bill percent handler; it works from AMT_WITHOUT_ROUND_C and
        /// sets ROUND_OFF_C.
        /// </summary>
        private void txtDiscountPercent2_Validating(object sender, CancelEventArgs e)
        {
            decimal discountInRs = txtDisAmt2.Text == "" ? 0 : Convert.ToDecimal(txtDisAmt2.Text);
            if (discountInRs == 0)
            {
                decimal discountInPer = 0;
                if (txtDisPer2.Text.Trim() != "")
                {
                    discountInPer = Convert.ToDecimal(txtDisPer2.Text);
                }


                decimal TotalAmt = 0;
                TotalAmt = AMT_WITHOUT_ROUND_C;
                TotalAmt = TotalAmt - (TotalAmt * 1 / 100 * discountInPer);


                decimal TotalAmtRound = Math.Round(TotalAmt);
                ROUND_OFF_C = TotalAmt - TotalAmtRound;
                lblGrandTotalKacha.Text = TotalAmtRound.ToString("0.00");
            }

        }

        private void txtDisAmt2_TextChanged(object sender, EventArgs e)
        {
            if (txtDisAmt2.Text.Trim() != "" && Convert.ToDecimal(txtDisAmt2.Text) != 0)
            {
                txtDisPer2.Text = "0";
                txtDisPer2.ReadOnly = true;
            }
            else
            {
                txtDisPer2.ReadOnly = false;
            }




        }

        /// <summary>
        /// Estimate flat-amount handler; it runs only while the estimate percentage is zero.
        /// </summary>
        private void txtDisAmt2_Validating(object sender, CancelEventArgs e)
        {
            decimal discountInPer = txtDisPer2.Text == "" ? 0 : Convert.ToDecimal(txtDisPer2.Text);
            if (discountInPer == 0)
            {
                decimal discountInRs = 0;
                if (txtDisAmt2.Text.Trim() != "")
                {
                    discountInRs = Convert.ToDecimal(txtDisAmt2.Text);
                }


                decimal TotalAmt = 0;
                TotalAmt = AMT_WITHOUT_ROUND_C;
                TotalAmt = TotalAmt - discountInRs;


                decimal TotalAmtRound = Math.Round(TotalAmt);
                ROUND_OFF_C = TotalAmt - TotalAmtRound;
                lblGrandTotalKacha.Text = TotalAmtRound.ToString("0.00");
            }

        }

        #endregion
    }
}
