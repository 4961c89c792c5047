/*
 * Drives the menus of the one shared Game1 with simulated key presses. It checks the screen
 * reached, the menu highlight, the demo locks and warnings, and the music player's state. Because
 * the tests share one game, the constructor puts it back into trial mode, runs two frames, and
 * then clears any warning raised in them. Most steps pair Press with Frames(20), which lets the
 * highlight finish moving before the next key. Settle follows any key that changes the screen. One
 * test builds a story scene alone and reads its private colour to check the fade timing.
 */
using System;
using System.Reflection;
using HappyPong;
using HappyPong.PrimaryClasses;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace HappyPong.Tests
{
    [Collection("Game")]
    public class MenuTests
    {
        readonly GameFixture fixture;

        public MenuTests(GameFixture fixture)
        {
            this.fixture = fixture;
            Guide.SimulateTrialMode = true;
            fixture.Frames(2);
            Game1.warningsToShow = Game1.WarningState.None;
        }

        [Fact]
        public void IntroWarningThenSkipLeadsThroughSplashToMainMenu()
        {
            // StoryClass.Start is called after arriving on Intro, and it begins the warning and
            // the movie.
            fixture.GoTo(Game1.CurrentUpdateScreen.Intro);
            StoryClass.Start();
            fixture.Frames(80);                       // the warning fades in for a second
            fixture.Press(Keys.Enter);                // OK
            fixture.Frames(100);                      // it fades out and the movie starts
            Assert.True(StoryClass.isMovieStarted);
            fixture.Frames(40);
            fixture.Press(Keys.Enter);                // skip
            fixture.Settle();
            // Skipping the movie lands on Splash, and Enter there leads on to the main menu.
            Assert.Equal(Game1.CurrentUpdateScreen.Splash, Game1.curUpdateScreen);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.MainMenu, Game1.curUpdateScreen);
        }

        /// <summary>Issue 25.9 and 25.18.</summary>
        [Fact]
        public void IntroSceneFadesInHoldsAndFadesOutWithTheSong()
        {
            // A scene from 2 s to 12 s fades in over its first second and out over its last.
            StoryClass.SceneStruct scene = new StoryClass.SceneStruct(fixture.Game.Content, Game1.textAreaRect, "s1p1", 0, 0, 50, 50, 2, 12);
            // The scene's colour is private, so it is read by reflection. GetValue boxes a copy of
            // the local struct each time, so every read sees the latest Update.
            FieldInfo color = typeof(StoryClass.SceneStruct).GetField("color", BindingFlags.NonPublic | BindingFlags.Instance);
            // At 2.5 s the scene is half a second into its one-second fade in, so the alpha is
            // about 255 / 2 = 127.5. Hence the range 120 to 135.
            scene.Update(TimeSpan.FromSeconds(2.5));
            Assert.InRange(((Color)color.GetValue(scene)).A, 120, 135);
            // At 7 s the scene is between its fades (3 s to 11 s), so it is drawn fully as White.
            scene.Update(TimeSpan.FromSeconds(7));
            Assert.Equal(Color.White, (Color)color.GetValue(scene));
            // At 11.5 s the scene is half a second into its last-second fade out, so the alpha is
            // again about 128.
            scene.Update(TimeSpan.FromSeconds(11.5));
            Assert.InRange(((Color)color.GetValue(scene)).A, 120, 135);
        }

        [Fact]
        public void ArrowsMoveTheSelectionWithItsColourAndBorder()
        {
            fixture.GoTo(Game1.CurrentUpdateScreen.MainMenu);
            // The main menu opens with Play highlighted.
            Assert.Equal(HUD.activeColor, HUD.mainMenuText.play.color);
            fixture.Press(Keys.Down);
            // Right after the key press the move is still under way, and twenty frames later it
            // has ended.
            Assert.True(HUD.isTranformationAction);   // the highlight moves over a few frames
            fixture.Frames(20);
            Assert.False(HUD.isTranformationAction);
            Assert.Equal(HUD.activeColor, HUD.mainMenuText.highScores.color);
            Assert.NotEqual(HUD.activeColor, HUD.mainMenuText.play.color);
            // The border word takes the border of whichever item is highlighted.
            Assert.Equal(HUD.mainMenuText.highScores.GetBorder(), HUD.mainMenuText.borderWord.GetBorder());
        }

        [Fact]
        public void BuyInTheDemoShowsTheSignInOverlayThatOkDismisses()
        {
            fixture.GoTo(Game1.CurrentUpdateScreen.MainMenu);
            // Three Down presses move the highlight from Play to Buy, as the next assert confirms.
            for (int i = 0; i < 3; i++)
            {
                fixture.Press(Keys.Down);
                fixture.Frames(20);
            }
            Assert.Equal(HUD.activeColor, HUD.mainMenuText.buy.color);
            fixture.Press(Keys.Enter);
            // In trial mode, Enter on Buy raises CanNotBuyGame and shows the failed-purchase
            // screen. The second Enter clears the warning and leaves the game on the main menu.
            Assert.Equal(Game1.WarningState.CanNotBuyGame, Game1.warningsToShow);
            Assert.Equal(PelteRex.EvilClass.ShowScreen.Screen_PurchaseAttempt_Fail, PelteRex.EvilClass.showScreen);
            fixture.Press(Keys.Enter);
            Assert.Equal(Game1.WarningState.None, Game1.warningsToShow);
            Assert.Equal(Game1.CurrentUpdateScreen.MainMenu, Game1.curUpdateScreen);
        }

        [Fact]
        public void DemoLocksHoldOnGameModeAndDifficulty()
        {
            fixture.GoTo(Game1.CurrentUpdateScreen.ChooseGameMode);
            fixture.Press(Keys.Down);                 // Ballzooka, locked in the demo
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            // A locked choice does not change the screen, so after Settle the game is still on the
            // same one.
            Assert.Equal(Game1.CurrentUpdateScreen.ChooseGameMode, Game1.curUpdateScreen);

            fixture.GoTo(Game1.CurrentUpdateScreen.Difficulty);
            for (int i = 0; i < 3; i++)               // Get Ready To Die, locked in the demo
            {
                fixture.Press(Keys.Down);
                fixture.Frames(20);
            }
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Difficulty, Game1.curUpdateScreen);
        }

        [Fact]
        public void BoughtGameLiftsLocksAndTheChosenModeAndDifficultyReachGame1()
        {
            // Leaving trial mode raises BuyGameRestart within one frame. Enter dismisses it, after
            // which isDemo is false and the locks no longer hold.
            Guide.SimulateTrialMode = false;
            fixture.Frames(1);
            Assert.Equal(Game1.WarningState.BuyGameRestart, Game1.warningsToShow);
            fixture.Press(Keys.Enter);
            Assert.Equal(Game1.WarningState.None, Game1.warningsToShow);
            Assert.False(Game1.isDemo);

            fixture.GoTo(Game1.CurrentUpdateScreen.ChooseGameMode);
            fixture.Press(Keys.Down);                 // Ballzooka
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Difficulty, Game1.curUpdateScreen);
            // Choosing Ballzooka sets the variant to BallsOnly and moves on to Difficulty.
            Assert.Equal(Game1.GameVariant.BallsOnly, Game1.gameVariant);

            for (int i = 0; i < 3; i++)
            {
                fixture.Press(Keys.Down);
                fixture.Frames(20);
            }
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Customazation, Game1.curUpdateScreen);
            // Get Ready To Die, three steps down, is now accepted, and it leads to Customization.
            Assert.Equal(Game1.ChallengeLevel.GetReadyToDie, Game1.challengeLevel);

            // Back on Customization returns to Difficulty.
            fixture.Press(Keys.Back);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Difficulty, Game1.curUpdateScreen);
            // Trial mode and both ISDEMO flags are set back, so the shared game is a demo again
            // for the tests that follow.
            Guide.SimulateTrialMode = true;
            HUD.customazationText.ISDEMO = true;
            HUD.highScoreText.ISDEMO = true;
        }

        [Fact]
        public void PausingPlayPausesTheSongAndResumeResumesIt()
        {
            fixture.StartFromCustomization();
            // Reaching play starts the song, and pausing must pause the song rather than stop it.
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
            fixture.Press(Keys.Escape);
            fixture.Settle();
            Assert.Equal(MediaState.Paused, MediaPlayer.State);
            fixture.Press(Keys.Enter);                // Resume
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.GAME, Game1.curUpdateScreen);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
        }

        [Fact]
        public void PauseRestartsAfterYesAndItsSettingsReturnToThePause()
        {
            fixture.StartFromCustomization();

            fixture.Press(Keys.Escape);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Pause, Game1.curUpdateScreen);
            // Settings is two steps down from where the pause menu's highlight starts.
            fixture.Press(Keys.Down);                 // Settings
            fixture.Frames(20);
            fixture.Press(Keys.Down);
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Settings, Game1.curUpdateScreen);
            fixture.Press(Keys.Back);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.Pause, Game1.curUpdateScreen);
            // Going through Settings and back keeps the song paused.
            Assert.Equal(MediaState.Paused, MediaPlayer.State);

            fixture.Press(Keys.Down);                 // Restart, then Yes
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Frames(20);
            // Enter on Restart opens a confirmation whose active button is RestartWarning_OK. The
            // next Enter confirms it, and play restarts with the song playing.
            Assert.Equal(HUD.PauseButtons.RestartWarning_OK, HUD.activeButton_Pause);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.GAME, Game1.curUpdateScreen);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);

            fixture.Press(Keys.Escape);               // End Game, then Yes
            fixture.Settle();
            // One step up from the kept highlight reaches End Game. The two Enter presses choose
            // it and then confirm it.
            fixture.Press(Keys.Up);
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Frames(20);
            fixture.Press(Keys.Enter);
            fixture.Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.MainMenu, Game1.curUpdateScreen);
            Assert.False(Game1.isPlayingGame);
            // After the game ends, the main menu is reached with music playing again.
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
        }
    }
}
