using System;
using System.Linq;
using System.Data;

namespace GstBilling.AppClass
{
    class clsDataTableExt
    {
        /// <summary>
        /// This Method Compares rows column value
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        static bool ColumnEqual(Object A, Object B)
        {

            // Compares two values to see if they are equal. Also compares DBNULL.Value.
            // Note: If your DataTable contains object fields, then you must extend this
            // function to handle them in a meaningful way if you intend to group on them.

            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            return (A.Equals(B));  // value type standard comparison
        }


        /// <summary>
        /// Returns one column of distinct values in ascending order; sorting first lets each value
        /// be compared only with the one before it.
        /// </summary>
        internal static DataTable SelectDistinct(DataTable SourceTable, string FieldName)
        {
            DataTable dt = new DataTable(SourceTable.TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);


            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                // LastValue is null only before the first row, so the first value is always added.
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }
    }
}
