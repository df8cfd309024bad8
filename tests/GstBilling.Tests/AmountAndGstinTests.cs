using GstBilling.AppClass;
using Xunit;

namespace GstBilling.Tests
{
    // The amount printed in words on a bill, and the GSTIN check of the party masters.
    public class AmountAndGstinTests
    {
        [Fact]
        public void AmountInWordsUsesIndianGrouping()
        {
            Assert.Equal("One Crore Twenty Three Lakhs Forty Five Thousands Six Hundred and Seventy Eight",
                clsAmountInWord.GetNumberAsWords(12345678m));
            Assert.Equal("Two Lakhs", clsAmountInWord.GetNumberAsWords(200000m));
            // Paise round to the nearest rupee, also up to a crore.
            Assert.Equal("One Crore", clsAmountInWord.GetNumberAsWords(9999999.60m));
        }

        [Fact]
        public void GstinNeedsItsCheckCharacter()
        {
            Assert.True(GSTIN.IsValid("27AAPFU0939F1ZV"));
            Assert.False(GSTIN.IsValid("27AAPFU0939F1ZA"));
            Assert.False(GSTIN.IsValid("27aapfu0939f1zv"));
        }
    }
}
