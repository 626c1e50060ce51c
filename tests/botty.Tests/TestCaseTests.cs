/*
 * Checks how TestCase reads map text: sizes first, then a grid where 1 is a wall, then start and
 * target given one-based and stored zero-based.
 */
using Xunit;

namespace botty.Tests
{
    public class TestCaseTests
    {
        [Fact]
        public void MapTextIsReadWithOneBasedPositionsAndOneAsWall()
        {
            TestCase tc = new TestCase("3 4\n1 1 1 1\n1 0 0 1\n1 1 1 1\n2 2\n2 3");

            Assert.Equal(3, tc.R);
            Assert.Equal(4, tc.C);
            Assert.Equal(1, tc.RobotR);
            Assert.Equal(1, tc.RobotC);
            Assert.Equal(1, tc.FinalR);
            Assert.Equal(2, tc.FinalC);
            Assert.True(tc.M[0, 0]);
            Assert.False(tc.M[1, 1]);
            Assert.False(tc.M[1, 2]);
            Assert.True(tc.M[1, 3]);
        }
    }
}
