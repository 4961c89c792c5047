/*
 * Checks the how-to-play pages. Every Words field of HUD.howToPlayText must have text that fits
 * inside the text area, every Texture2D field must be loaded, and the Yes and No objective boxes
 * must sit side by side. It also checks that the objective pictures fade with their page. Each
 * test calls SetUpMessage and LoadHelpTextures itself, so neither depends on the other having run
 * first. DrawnObjectiveCentre draws the objective into a render target of its own and reads back
 * one pixel.
 */
using System.Reflection;
using HappyPong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace HappyPong.Tests
{
    [Collection("Game")]
    public class HowToPlayTests
    {
        readonly GameFixture fixture;

        public HowToPlayTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void EveryPageHasItsWordsInTheTextAreaAndItsPictures()
        {
            HUD.howToPlayText.SetUpMessage();
            HUD.howToPlayText.LoadHelpTextures(fixture.Game.Content);

            // Only public instance fields are walked. Fields of any other type are skipped.
            foreach (FieldInfo field in typeof(HUD.HowToPlayMessages).GetFields())
            {
                object value = field.GetValue(HUD.howToPlayText);
                if (value is Words word)
                {
                    Assert.False(string.IsNullOrWhiteSpace(word.message), field.Name);
                    // The text's width is taken as size.X for every character. For example, 20
                    // letters at size.X 12 give a 240-pixel box, which must lie wholly inside
                    // textAreaRect.
                    Rectangle letters = new Rectangle((int)word.position.X, (int)word.position.Y, word.size.X * word.message.Length, word.size.Y);
                    Assert.True(Game1.textAreaRect.Contains(letters), field.Name);
                }
                else if (field.FieldType == typeof(Texture2D))
                    Assert.True(value != null, field.Name);
            }

            Rectangle yes = HUD.howToPlayText.rect_Yes_Objective, no = HUD.howToPlayText.rect_No_Objective;
            // Yes must end at or before the point where No begins, and both boxes must lie in the
            // text area.
            Assert.True(yes.Right <= no.Left && Game1.textAreaRect.Contains(yes) && Game1.textAreaRect.Contains(no));
            Assert.True(HUD.howToPlayText.word_Yes.position.X < HUD.howToPlayText.word_No.position.X);
        }

        /// <summary>The play tutorial's objective pictures fade in from nothing and out to nothing.</summary>
        [Fact]
        public void ObjectivePicturesFadeWithTheirPage()
        {
            HUD.howToPlayText.SetUpMessage();
            HUD.howToPlayText.LoadHelpTextures(fixture.Game.Content);
            // At the start of a fade in, and at the end of a fade out, nothing may show, so the
            // pixel keeps the cleared black. At the end of a fade in, the picture must show.
            Assert.Equal(Color.Black, DrawnObjectiveCentre(0, true));
            Assert.Equal(Color.Black, DrawnObjectiveCentre(Game1.TUTORIAL_FADE_TIME, false));
            Assert.NotEqual(Color.Black, DrawnObjectiveCentre(Game1.TUTORIAL_FADE_TIME, true));
        }

        Color DrawnObjectiveCentre(float timer, bool isFadeIn)
        {
            GraphicsDevice device = fixture.Game.GraphicsDevice;
            Rectangle screen = Game1.screenRect;
            using RenderTarget2D target = new RenderTarget2D(device, screen.Width, screen.Height);
            using SpriteBatch spriteBatch = new SpriteBatch(device);
            device.SetRenderTarget(target);
            // Clearing to black means any pixel left undrawn reads back exactly as Color.Black,
            // which the asserts compare against.
            device.Clear(Color.Black);
            spriteBatch.Begin();
            HUD.howToPlayText.DrawObjective_Balls(spriteBatch, timer, Game1.TUTORIAL_FADE_TIME, isFadeIn);
            spriteBatch.End();
            // The device is put back on the back buffer before the target's pixels are read.
            device.SetRenderTarget(null);
            Color[] pixel = new Color[1];
            Point centre = HUD.howToPlayText.rect_Yes_Objective.Center;
            // Only the single pixel at the centre of the Yes objective box is fetched.
            target.GetData(0, new Rectangle(centre.X, centre.Y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }
    }
}
