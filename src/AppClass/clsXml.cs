/*
 * Saves a DataTable as XML by adding it to a new DataSet and writing that set to the file.
 */
using System.Data;

namespace GstBilling.AppClass
{
    class clsXml
    {

        internal static void saveXml(DataTable dt,string xmlFile)
        {
            DataSet ds=new DataSet(){Tables={dt}};
            ds.WriteXml(xmlFile);
        }

    }
}
