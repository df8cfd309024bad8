/*
 * Applies stock changes from DataTable rows one row at a time through a single PPT object, whose
 * fields are set for each row before each update call. DeleteSelfBreakage sends each row's
 * F_RECSTO and QNT to updateStockR. SpsStockUpdateAdd and SpsStockUpdateLess make up to two
 * updateStockNF calls per row, one for qnt and one for deal, with opposite signs, so one undoes
 * the other. In those two methods any exception stops the loop without reporting an error, and
 * earlier calls are not undone here.
 */
using GstBilling.DbClass;

using System;




using System.Data;



namespace GstBilling.AppClass

{
    class clsUpdateStockBulk

    {

        internal static void DeleteSelfBreakage(DataTable dt)

        {

            PPT obj = new PPT();



            // There is no try/catch here, so a null or non-numeric F_RECSTO or QNT makes Convert
            // throw, which ends the loop and reaches the caller.
            for (int i = 0; i < dt.Rows.Count; i++)

            {

                obj.F_RECSTO = Convert.ToInt32(dt.Rows[i]["F_RECSTO"]);

                obj.F_BQNT13 = Convert.ToDecimal(dt.Rows[i]["QNT"]);



                obj.updateStockR();

            }

        }

        internal static void SpsStockUpdateAdd(DataTable dt)
        {
            try
            {

                DataRow dr;

                PPT obj = new PPT();

                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    dr = dt.Rows[i];
                    // A DBNull recsto also gives an empty string, so rows with no record are
                    // skipped.
                    if (dr["recsto"].ToString() != "")
                    {
                        obj.F_RECSTO = Convert.ToInt32(dr["recsto"]);
                        // Adding sales records passes the quantity negated, so SpsStockUpdateLess,
                        // which passes it unchanged, reverses this call. A quantity that is not a
                        // number (a row left blank) moves no stock, and the loop goes on.
                        decimal Qnt;
                        if (Decimal.TryParse(dr["qnt"].ToString(), out Qnt))
                        {
                            obj.F_QNT13 = -Qnt;
                            obj.updateStockNF();
                        }

                        // A DBNull deal becomes an empty string, which fails the parse, so no
                        // second update is made; a decimal deal such as "2.5" also fails, because
                        // only whole numbers parse.
                        string NotNumber = dt.Rows[i]["deal"] == DBNull.Value ? "" : dt.Rows[i]["deal"].ToString();

                        int Number;
                        bool result = Int32.TryParse(NotNumber, out Number);
                        if (result)
                        {
                            obj.F_RECSTO = Convert.ToInt32(dr["recsto"]);
                            // For example, qnt 5 and deal 2 give two calls on the same record, -5
                            // and then -2.
                            obj.F_QNT13 = -Number;
                            obj.updateStockNF();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        internal static void SpsStockUpdateLess(DataTable dt)
        {
            try
            {

                DataRow dr;

                PPT obj = new PPT();

                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    dr = dt.Rows[i];
                    if (dr["recsto"].ToString() != "")
                    {
                        obj.F_RECSTO = Convert.ToInt32(dr["recsto"]);
                        decimal Qnt;
                        if (Decimal.TryParse(dr["qnt"].ToString(), out Qnt))
                        {
                            obj.F_QNT13 = Qnt;
                            obj.updateStockNF();
                        }
                        // This is the same deal handling as in SpsStockUpdateAdd, with the sign
                        // kept, so qnt 5 and deal 2 give +5 and then +2.
                        string NotNumber = dt.Rows[i]["deal"] == DBNull.Value ? "" : dt.Rows[i]["deal"].ToString();

                        int Number;
                        bool result = Int32.TryParse(NotNumber, out Number);
                        if (result)
                        {
                            obj.F_RECSTO = Convert.ToInt32(dr["recsto"]);
                            obj.F_QNT13 = Number;
                            obj.updateStockNF();
                        }
                    }
                }
            }
            catch
            {
            }
        }

    }

}
