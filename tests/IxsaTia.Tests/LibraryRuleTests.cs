/*
 * Pins three string rules of DENListQuery with inline cases: design-pressure text split into two
 * side limits, product names built from their parts, and the family of a name.
 */
using CalculationLibrary;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>Rules of the product queries that every X-range job rests on.</summary>
    public class LibraryRuleTests
    {
        [Theory]
        [InlineData("Auto", 0, 0)]
        [InlineData("16/25", 16, 25)]
        [InlineData("Auto/10", 0, 10)]
        [InlineData("25", 25, 25)]
        public void DesignPressureTextGivesALimitPerSide(string text, int side1, int side2)
        {
            // Auto reads as 0, a single figure applies to both sides, and a slash separates side 1
            // from side 2.
            Assert.Equal(new[] { side1, side2 }, new DENListQuery().getMaxOpressValue(text));
        }

        [Theory]
        [InlineData("XB51", "H", 1, "XB51H-1")]
        [InlineData("XB51-SB", "H", 1, "XB51H-SB-1")]
        public void ProductNameIsPlateChannelAndPasses(string plate, string channel, int passes, string name)
        {
            // The channel letter goes after the plate's base and before any -SB suffix.
            Assert.Equal(name, new DENListQuery().getProductName(plate, channel, passes));
        }

        [Theory]
        [InlineData("XB51H-1", "XB")]
        [InlineData("XGC10H-1", "XGC")]
        [InlineData("XGS90H-2", "XGS")]
        [InlineData("XG10H-2", "XG")]
        public void FamilyOfAProductFollowsItsName(string name, string family)
        {
            Assert.Equal(family, new DENListQuery().heatType(name));
        }
    }
}
