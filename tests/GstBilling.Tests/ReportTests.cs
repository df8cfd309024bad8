using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using GstBilling.Printing;
using Xunit;

namespace GstBilling.Tests
{
    // Reports and printing: the dot matrix codes the print classes write and laserPrint reads.
    public class ReportTests
    {
        [Fact]
        public void PageLengthCodesCarryNoFormFeedButTheFeedingOne()
        {
            // laserPrint ends a page at any line holding the form feed byte, so the codes that
            // set the page length at the top of a print must not hold it.
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page6);
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page8);
            Assert.DoesNotContain(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page12WithoutFeed);
            Assert.Contains(clsDotMatrixCommand.formfeed, clsDotMatrixCommand.page12Feed);
            Assert.StartsWith(clsDotMatrixCommand.escCNull, clsDotMatrixCommand.page6);
        }

        [Fact]
        public void LaserPrintStartsANewPageAfterAFormFeed()
        {
            // The dot matrix text of a two page report, as the print classes build it.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(clsDotMatrixCommand.page6);
            sb.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + "FIRM" + clsDotMatrixCommand.bold_off);
            sb.AppendLine("Trial Balance");
            sb.AppendLine("1 Cash 100.00");
            sb.AppendLine(clsDotMatrixCommand.formfeed);
            sb.AppendLine("2 Bank 50.00");
            sb.Append(clsDotMatrixCommand.formfeed);

            PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
            // Mono's print controllers want an installed printer, so the pages are drawn here the
            // way a controller draws them: PrintPage on one page after another.
            MethodInfo onPrintPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
            int pages = 0;
            using (Bitmap bmp = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PrintPageEventArgs e;
                do
                {
                    e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), pd.DefaultPageSettings);
                    onPrintPage.Invoke(pd, new object[] { e });
                    pages++;
                }
                while (e.HasMorePages && pages < 10);
            }
            Assert.Equal(2, pages);
        }
    }
}
