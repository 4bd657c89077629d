/*
 * Pins down the numbers of two enums: Direction's four members are 0 to 3, and the GhostPoints
 * states follow Eaten one by one while the numbers in their names double.
 */
using EasterEgg;
using NUnit.Framework;

namespace Draderel.Tests
{
    public class EasterEggTests
    {
        [Test]
        public void EachDirectionKeepsItsFixedNumber()
        {
            Assert.That(new[] { (int)Direction.UP, (int)Direction.DOWN, (int)Direction.RIGHT, (int)Direction.LEFT },
                Is.EqualTo(new[] { 0, 1, 2, 3 }));
        }

        [Test]
        public void GhostPointStatesFollowEachOtherInDoublingOrder()
        {
            var points = new[] { EntityState.GhostPoints200, EntityState.GhostPoints400, EntityState.GhostPoints800, EntityState.GhostPoints1600 };
            for (var i = 1; i < points.Length; i++)
            {
                // Substring(11) skips the eleven letters of "GhostPoints", leaving 200, 400 and so
                // on.
                Assert.That((int)points[i], Is.EqualTo((int)points[i - 1] + 1));
                Assert.That(int.Parse(points[i].ToString().Substring(11)), Is.EqualTo(2 * int.Parse(points[i - 1].ToString().Substring(11))));
            }
            Assert.That((int)EntityState.GhostPoints200, Is.EqualTo((int)EntityState.Eaten + 1));
        }
    }
}
