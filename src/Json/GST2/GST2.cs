// The GST2 namespaces that src/Entry/fmSale.QuestionGridAndModify.cs names in its using
// directives. No type of theirs is used anywhere in the program, so each is declared empty (GST2
// and GST2.CreateInvoiceJson come with the names inside them).

namespace GST2.Commclass
{
}

namespace GST2.CreateEwayBillJson
{
}

namespace GST2.CancelJson
{
}

namespace GST2.ReturnJson
{
}

namespace GST2.GSTR1WithItem
{
}

namespace GST2.UpdatePartBJson
{
}

namespace GST2.GSTR1
{
}

namespace GST2.AllInvoiceEway
{
}

namespace GST2.Forms
{
}

namespace GST2.IgstJson
{
}

namespace GST2.CreateInvoiceJson.NoIgst
{
}

namespace GST2.CreateInvoiceJson.NonGst
{
}
