/*
 * Edits one set of shipping details and writes it to every bill whose ID the caller puts in
 * lstSbtId, through the SBTEXT data object. The caller sets lstSbtId and then calls LoadDetail,
 * which prefills the boxes from the first bill's stored row if there is one. Save copies the same
 * box values onto each bill, updating an existing row or inserting a new one. TxtAckNO and
 * BtnSaveShipp let the host screen reach the first box and the button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Shipping details (acknowledgement, vehicle, G.R. and P.O.) of the bills just saved; Save
    /// stores them for each bill in lstSbtId and hides the panel.
    /// </summary>
    public partial class ucSaleShippingDetail : UserControl
    {
        public ucSaleShippingDetail()
        {
            InitializeComponent();
        }
        public TextBox TxtAckNO
        {
            get { return txtAckNO; }
        }
        public Button BtnSaveShipp
        {
            get { return btnSaveShipp; }
        }
        internal List<int> lstSbtId;
        private SBTEXT objSbtExt = new SBTEXT();

        /// <summary>
        /// Shows the details already stored for the first bill, or empty boxes.
        /// </summary>
        internal void LoadDetail()
        {
            txtAckNO.Clear();
            txtVehicleNo.Clear();
            txtGrNo.Clear();
            txtPoNo.Clear();
            // Both dates reset to today, so a bill with no stored row starts from the current date
            // instead of a value left over from an earlier bill.
            dtAckDate.Value = DateTime.Now.Date;
            dtPoDate.Value = DateTime.Now.Date;
            if (lstSbtId != null && lstSbtId.Count > 0 && IsSaved(lstSbtId[0]))
            {
                objSbtExt.SBT_ID = lstSbtId[0];
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
                txtAckNO.Text = objSbtExt.ACK_NO;
                txtVehicleNo.Text = objSbtExt.VEHICLE_NO;
                txtGrNo.Text = objSbtExt.GR_NO;
                txtPoNo.Text = objSbtExt.PO_NO;
                // ACK_DATE is nullable, so the picker keeps today's date when none is stored;
                // PO_DT is always copied.
                if (objSbtExt.ACK_DATE != null)
                {
                    dtAckDate.Value = objSbtExt.ACK_DATE.Value;
                }
                dtPoDate.Value = objSbtExt.PO_DT;
            }
        }

        private bool IsSaved(int sbtId)
        {
            // Fetches every SBTEXT row and filters it by SBT_ID. Because sbtId is an int, the
            // filter text is always a plain number.
            return objSbtExt.SelectAllSBTEXT().Select("SBT_ID=" + sbtId).Length > 0;
        }

        /// <summary>
        /// Runs before the screen's own Click handler: each bill gets its row added or changed.
        /// </summary>
        private void btnSaveShipp_Click(object sender, EventArgs e)
        {
            if (lstSbtId != null)
            {
                foreach (int sbtId in lstSbtId)
                {
                    bool saved = IsSaved(sbtId);
                    // A fresh object for each bill keeps fields from one bill from carrying into
                    // the next bill's insert.
                    objSbtExt = new SBTEXT();
                    objSbtExt.SBT_ID = sbtId;
                    if (saved)
                    {
                        objSbtExt.GetSBTEXTDetailBy_SBT_ID();
                    }
                    else
                    {
                        // New rows get an empty IRN and e-way number and today's transport date,
                        // because only the shipping fields come from the boxes.
                        objSbtExt.IRN = "";
                        objSbtExt.EWAY_NO = "";
                        objSbtExt.EWB_TRNS_DATE = DateTime.Now.Date;
                    }
                    objSbtExt.ACK_NO = txtAckNO.Text;
                    objSbtExt.ACK_DATE = dtAckDate.Value.Date;
                    objSbtExt.VEHICLE_NO = txtVehicleNo.Text;
                    objSbtExt.GR_NO = txtGrNo.Text;
                    objSbtExt.PO_NO = txtPoNo.Text;
                    objSbtExt.PO_DT = dtPoDate.Value.Date;
                    if (saved)
                    {
                        objSbtExt.ModifySBTEXT();
                    }
                    else
                    {
                        objSbtExt.SaveSBTEXT();
                    }
                }
            }
            this.Hide();
        }
    }
}
