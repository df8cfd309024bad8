/*
 * Declares a handler type receiving the sender and a DGVCellDrawingEventArgs.
 */
namespace DGVPrinterHelper
{
    public delegate void CellOwnerDrawEventHandler(object sender, DGVCellDrawingEventArgs e);
}
