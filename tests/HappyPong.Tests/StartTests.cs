/*
 * Runs ten whole frames of the shared game, then checks the back buffer width and that the text
 * and play areas were laid out.
 */
using HappyPong;
using Xunit;

namespace HappyPong.Tests
{
    [Collection("Game")]
    public class StartTests
    {
        readonly GameFixture fixture;

        public StartTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void GameStartsAndRunsFrames()
        {
            for (int i = 0; i < 10; i++)
                fixture.Game.RunOneFrame();
            Assert.Equal(Game1.SCREEN_WIDTH, fixture.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.True(Game1.textAreaRect.Width > 0 && Game1.playAreaRect.Height > 0);
        }
    }
}
