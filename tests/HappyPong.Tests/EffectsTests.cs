/*
 * Checks, by reading rendered pixels, that each screen effect chosen on Customization changes what
 * reaches the screen, and that the chosen music type picks the song played in the game.
 * DrawnChange runs one full frame, reads Game1's private playTarget and frameTarget render targets
 * by reflection, and returns the share of pixels that differ between them. With no effect on, that
 * share must stay under one percent. The tests share the collection's single Game1, so the
 * constructor first sets warningsToShow to None.
 */
using System;
using System.Reflection;
using HappyPong;
using HappyPong.PrimaryClasses;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace HappyPong.Tests
{
    [Collection("Game")]
    public class EffectsTests
    {
        readonly GameFixture fixture;

        public EffectsTests(GameFixture fixture)
        {
            this.fixture = fixture;
            Game1.warningsToShow = Game1.WarningState.None;
        }

        /// <summary>The share of pixels where the frame on screen differs from the play frame.</summary>
        double DrawnChange()
        {
            // Unlike GameFixture.Frames, this frame is not preceded by SuppressDraw, so Draw runs
            // and both targets hold the same frame.
            fixture.Game.RunOneFrame();
            Color[] play = Pixels("playTarget"), frame = Pixels("frameTarget");
            int changed = 0;
            // The loop runs over play's length and indexes frame with it, so both targets must be
            // the same size. On a 1280 by 720 target, the one percent bound is 9216 pixels.
            for (int i = 0; i < play.Length; i++)
                if (play[i] != frame[i])
                    changed++;
            return (double)changed / play.Length;
        }

        Color[] Pixels(string target)
        {
            // The field is looked up by its private name on every call. If GetField finds nothing,
            // it returns null and GetValue throws.
            RenderTarget2D texture = (RenderTarget2D)typeof(Game1).GetField(target, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fixture.Game);
            Color[] pixels = new Color[texture.Width * texture.Height];
            texture.GetData(pixels);
            return pixels;
        }

        [Fact]
        public void EachScreenEffectChangesTheFrameAndNoneLeavesItAsPlayed()
        {
            fixture.StartFromCustomization();
            Assert.True(DrawnChange() < 0.01);

            string[] flags = { "isWarping", "isScolling", "isEarthquake", "isHallusanation", "isFlipping", "isliquify", "istechnoColor", "isbarcode", "isvolcano", "isfullThrotel" };
            foreach (string flag in flags)
            {
                // The value is held as one object. If CustomazationMessages is a struct, SetValue
                // then changes this boxed copy, which is written back to HUD.customazationText.
                object effects = HUD.customazationText;
                typeof(HUD.CustomazationMessages).GetField(flag).SetValue(effects, true);
                HUD.customazationText = (HUD.CustomazationMessages)effects;
                // An effect may rest on a frame (a shake of nought, a scroll back at the start), so
                // the largest change over a few frames is judged.
                double change = 0;
                for (int frame = 0; frame < 6; frame++)
                    change = Math.Max(change, DrawnChange());
                // The flag is turned off before the assert, so a failing effect does not stay on
                // for the flags and tests that follow.
                typeof(HUD.CustomazationMessages).GetField(flag).SetValue(effects, false);
                HUD.customazationText = (HUD.CustomazationMessages)effects;
                Assert.True(change > 0.01, flag + " changed " + change);
            }
        }

        [Fact]
        public void TheMusicTypeChoosesTheGameSong()
        {
            // The choice is applied on the Customization screen, before Start Game is pressed.
            fixture.StartFromCustomization(() => HUD.customazationText.musicType = HUD.CustomazationMessages.MusicType.Relaxing);
            // Assert.Same requires the very Song instance held by AudioClass, not just an equal
            // one.
            Assert.Same(AudioClass.BenevolentSoul, MediaPlayer.Queue.ActiveSong);
            fixture.StartFromCustomization(() => HUD.customazationText.musicType = HUD.CustomazationMessages.MusicType.Pumpin);
            Assert.Same(AudioClass.PowerBeat, MediaPlayer.Queue.ActiveSong);
        }
    }
}
