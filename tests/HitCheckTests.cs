using Xunit;

namespace lifting.Tests
{
    public class HitCheckTests
    {
        [Fact]
        public void TheBallHitsThePlayersBoxOnlyWithinItsRadius()
        {
            // The player's box: 385 to 415 across, 470 to 530 down; the ball's radius is 16.
            CHARA ball = new CHARA();
            // The box is centre (400, 500) with half sizes 15 and 30; the top-right corner is
            // (415, 470), and (427, 458) sits 12 and 12 from it, about 17 away.
            bool Hits(double x, double y) { ball.Init(x, y); return ball.HitCheck(400, 500, 15, 30); }

            Assert.True(Hits(400, 454));   // resting on the top edge
            Assert.False(Hits(432, 500));  // beside the box, one pixel out of reach
            Assert.False(Hits(427, 458));  // off the top right corner, 17 from it
            Assert.True(Hits(425, 460));   // 14 from that corner
        }
    }
}
