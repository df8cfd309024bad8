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
    }
}
