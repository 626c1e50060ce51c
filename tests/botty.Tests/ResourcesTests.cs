/*
 * Checks that every board resource parses and that its start and target are open cells. It also
 * checks that each open cell has a bitmap for all four directions, under the same name ShowBoard
 * builds.
 */
using System.Drawing;
using Xunit;

namespace botty.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EachBoardLoadsWithOpenEndsAndAPicturePerCellAndDirection()
        {
            string[] maps = { Properties.Resources.map_0, Properties.Resources.map_1, Properties.Resources.map_2,
                Properties.Resources.map_3, Properties.Resources.map_4, Properties.Resources.map_5 };
            for (int map = 0; map < maps.Length; map++)
            {
                TestCase tc = new TestCase(maps[map]);
                Assert.False(tc.M[tc.RobotR, tc.RobotC]);
                Assert.False(tc.M[tc.FinalR, tc.FinalC]);
                for (int r = 0; r < tc.R; r++)
                {
                    for (int c = 0; c < tc.C; c++)
                    {
                        // The loop condition skips wall cells, so only open cells must have
                        // pictures.
                        for (int d = 0; d < 4 && !tc.M[r, c]; d++)
                        {
                            string name = string.Format("_{0}_image_row_{1}_col_{2}_dir_{3}", map, r, c, d);
                            Assert.IsType<Bitmap>(Properties.Resources.ResourceManager.GetObject(name));
                        }
                    }
                }
            }
        }
    }
}
