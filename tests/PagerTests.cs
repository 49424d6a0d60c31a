using ID_Office_360.src.CustomElements;
using Xunit;

namespace ID_Office_360.Tests
{
    public class PagerTests
    {
        [Fact]
        public void ThePagesBounds_AreInclusiveForTheCardTypeTiles_AndExclusiveForTheList()
        {
            Assert.Equal((8, 9), ucPageInfo.PageBounds(SUBSCRIBER.CARD_CARDS, 2, 8, 10));
            Assert.Equal((0, 7), ucPageInfo.PageBounds(SUBSCRIBER.CARD_CARDS, 1, 8, 10));
            Assert.Equal((14, 28), ucPageInfo.PageBounds(SUBSCRIBER.CUSTOMER_DATA, 2, 14, 20));
            Assert.Equal((14, 20), ucPageInfo.PageBounds(SUBSCRIBER.PROTOCOL, 2, 14, 20));
        }
    }
}
