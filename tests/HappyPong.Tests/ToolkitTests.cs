/*
 * xUnit tests for the game's toolkit helpers. They cover font cell lookup and word layout
 * measurement, light value scaling, colour blending and fading, and 2D physics for collisions,
 * rectangle separation and angle-to-vector conversion. Each test builds its own inputs, so no
 * state is shared and tests can run in any order.
 */
using HappyPong;
using HappyPong.PrimaryClasses;
using Microsoft.Xna.Framework;
using Xunit;

namespace HappyPong.Tests
{
    public class ToolkitTests
    {
        [Fact]
        public void WordLaysOutOneCellPerLetterAndCountsLines()
        {
            // Per the assertions, the third entry is the letter's position in the word and the
            // fourth is its line, counted from 1.
            var coords = FontClass.getWordCoords("A~");
            Assert.Equal(new[] { 1, 2, 0, 1 }, coords[0]);   // 'A' = 65 - 32 = 33: column 1, row 2
            Assert.Equal(new[] { 14, 5, 1, 1 }, coords[1]);  // '~' = 126 - 32 = 94: column 14, row 5

            Words word = new Words("Hello", new Point(10, 20), new Point(2, 3));
            // The width is five 10-pixel cells plus four 2-pixel gaps, so 58. The height is one
            // 20-pixel row.
            Assert.Equal(new Vector2(5 * 10 + 4 * 2, 20), word.length);

            Words twoLines = new Words("ab\ncd", new Point(10, 20), new Point(2, 3));
            Assert.Equal(2, twoLines.letterList[twoLines.letterList.Count - 1][3]);
            // Two 20-pixel rows plus one 3-pixel line gap give 43.
            Assert.Equal(2 * 20 + 3, twoLines.length.Y);
        }

        [Fact]
        public void ConfiningOrSpacingAWordMeasuresItAnew()
        {
            Words word = new Words("Hello", new Point(10, 20), Point.Zero);
            // Five letters across 100 pixels make each cell 20 wide, and the height takes the full
            // 30.
            word.ConfineWord(new Rectangle(0, 0, 100, 30));
            Assert.Equal(new Vector2(5 * 20, 30), word.length);
            Assert.Equal(100, word.GetBorder().Width);

            // The expected width implies a 10-pixel gap between the 20-pixel cells.
            word.ChangeLetterSpacing(50);
            Assert.Equal(5 * 20 + 4 * 10, word.length.X);
            // The word is 140 wide, so centering it in 200 gives x = (200 - 140) / 2 = 30.
            word.CenterWord(new Rectangle(0, 0, 200, 30));
            Assert.Equal(new Vector2(30, 0), word.position);
        }

        [Fact]
        public void LightClassScalesAValueByItsShareOf255()
        {
            // 51 is a fifth of 255, and a fifth of the 0 to 200 range is 40.
            Assert.Equal(40, new LightClass().assignValueToComparason_B(0, 200, 51));
        }

        [Fact]
        public void TransformColorRunsFromInitialToFinal()
        {
            HUD.TransformColor blend = new HUD.TransformColor();
            blend.ResetTransformColor(Color.White, Color.Transparent);
            // Time left equal to the duration yields the initial colour, and zero time left yields
            // the final one.
            Assert.Equal(Color.White, blend.getTransformColor(2f, 2.0));
            Assert.Equal(Color.Transparent, blend.getTransformColor(2f, 0.0));
        }

        /// <summary>Issue 25.12.</summary>
        [Fact]
        public void FadeInRunsFromTransparentToTheColourItself()
        {
            Color dim = new Color(100, 50, 0, 128);
            Assert.Equal(Color.Transparent, TransitionClass.FadeByInTime_Transparent(1.0, 1f, dim));
            Assert.Equal(dim, TransitionClass.FadeByInTime_Transparent(0.0, 1f, dim));
        }

        [Fact]
        public void ElasticCollisionKeepsMomentumAndSwapsEqualMasses()
        {
            Vector2 a = new Vector2(3, 1), b = new Vector2(-1, 2);
            Physics.PerformElasticCollision(ref a, 1, ref b, 1);
            Assert.Equal(new Vector2(-1, 2), a);
            Assert.Equal(new Vector2(3, 1), b);

            Vector2 heavy = new Vector2(2, 0), light = new Vector2(-4, 0);
            Physics.PerformElasticCollision(ref heavy, 3, ref light, 1);
            // Momentum before is 3*2 + 1*(-4) = 2, and it must still be 2 after, to three
            // decimals.
            Assert.Equal(3 * 2 + 1 * -4, 3 * heavy.X + 1 * light.X, 3);
        }

        [Fact]
        public void PushRectsSeparatesAlongTheSmallerOverlap()
        {
            Rectangle still = new Rectangle(0, 0, 10, 10);
            // The overlap is 2 on X (8 to 10) and 8 on Y (2 to 10), so the box moves right by 2 to
            // x = 10.
            Rectangle pushed = Physics.PushRects(new Rectangle(8, 2, 10, 10), still);
            Assert.Equal(new Rectangle(10, 2, 10, 10), pushed);
            Assert.False(pushed.Intersects(still));
        }

        [Fact]
        public void NinetyDegreesPointsDownTheScreen()
        {
            // With Y growing down the screen, 90 degrees at length 5 gives (0, 5).
            Vector2 down = Physics.CalculateVector(90, 5, true);
            Assert.Equal(0, down.X, 4);
            Assert.Equal(5, down.Y, 4);
            Assert.Equal(90, Physics.GetAngleInDegrees(down), 3);
        }
    }
}
