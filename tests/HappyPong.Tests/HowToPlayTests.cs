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

            foreach (FieldInfo field in typeof(HUD.HowToPlayMessages).GetFields())
            {
                object value = field.GetValue(HUD.howToPlayText);
                if (value is Words word)
                {
                    Assert.False(string.IsNullOrWhiteSpace(word.message), field.Name);
                    Rectangle letters = new Rectangle((int)word.position.X, (int)word.position.Y, word.size.X * word.message.Length, word.size.Y);
                    Assert.True(Game1.textAreaRect.Contains(letters), field.Name);
                }
                else if (field.FieldType == typeof(Texture2D))
                    Assert.True(value != null, field.Name);
            }

            Rectangle yes = HUD.howToPlayText.rect_Yes_Objective, no = HUD.howToPlayText.rect_No_Objective;
            Assert.True(yes.Right <= no.Left && Game1.textAreaRect.Contains(yes) && Game1.textAreaRect.Contains(no));
            Assert.True(HUD.howToPlayText.word_Yes.position.X < HUD.howToPlayText.word_No.position.X);
        }
    }
}
