/*
 * Tests high-score tables, statistics and storage-device warnings. StorageSteps replays Game1's
 * storage start-up and frames through reflection, presses keys by editing MonoGame's keyboard
 * list, and switches the device off and on through an environment variable. Tests that remove the
 * device or raise a warning restore both in finally, since the shared game carries them into later
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HappyPong;
using HappyPong.PelteRex;
using HappyPong.PelteRex.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HappyPong.Tests
{
    /// <summary>
    /// Runs Game1's storage parts as its load and frame do: the set-up the storage rests on,
    /// then InitializeStorage; a frame is InputClass.Update then UpdateStorage, with keys held
    /// through MonoGame's own keyboard list.
    /// </summary>
    static class StorageSteps
    {
        /// <summary>
        /// Read once by reflection; the cast relies on the field holding a List&lt;Keys&gt;, and
        /// keys added to it are reported as held until removed.
        /// </summary>
        static readonly List<Keys> heldKeys = (List<Keys>)typeof(Keyboard)
            .GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Lets tests run a single private Game1 step, such as RecordFinishedGame, by name.
        /// </summary>
        public static void Call(GameFixture fixture, string partialMethod, params object[] args)
        {
            typeof(Game1).GetMethod(partialMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fixture.Game, args);
        }

        /// <summary>
        /// Input is reset and the option messages built before InitializeStorage reads saved values
        /// into them.
        /// </summary>
        public static void Start(GameFixture fixture)
        {
            InputClass.Initialize();
            HUD.optionsText.SetUpMessage();
            Call(fixture, "InitializeStorage");
        }

        public static void Frame(GameFixture fixture)
        {
            InputClass.Update();
            // Input is updated first, so UpdateStorage sees this frame's key state.
            Call(fixture, "UpdateStorage", new GameTime());
        }

        public static void Hold(GameFixture fixture, Keys key)
        {
            heldKeys.Add(key);
            Frame(fixture);
        }

        public static void Release(GameFixture fixture, Keys key)
        {
            heldKeys.Remove(key);
            Frame(fixture);
        }

        /// <summary>
        /// Takes two frames, one held and one released, so both the press and the release are seen.
        /// </summary>
        public static void Press(GameFixture fixture, Keys key)
        {
            Hold(fixture, key);
            Release(fixture, key);
        }

        public static void SetDeviceMissing(bool isMissing)
        {
            // Setting the variable to null removes it; the tests treat "1" as no storage device.
            Environment.SetEnvironmentVariable("XNA_STORAGE_NONE", isMissing ? "1" : null);
        }
    }

    [Collection("Game")]
    public class StorageTests
    {
        readonly GameFixture fixture;

        public StorageTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void FinishedGameEntersItsTablesAndSurvivesAReload()
        {
            StorageSteps.Start(fixture);
            Game1.gameVariant = Game1.GameVariant.BallsOnly;
            Game1.playerOne.score = 987654;
            Game1.stat.level = 7;
            // A BallsOnly game of 987654 at level 7 must top both that variant's table and the
            // all-time table, and show first in the balls list.
            StorageSteps.Call(fixture, "RecordFinishedGame");

            Assert.True(Game1.highScoreFiles.isHighScore_GameMode);
            Assert.True(Game1.highScoreFiles.isHighScore_AllTime);
            Assert.Equal("987654", FileSaveTutorial.highScoreWords_balls[0].message);

            // Clearing HighScores and reloading, then loading a fresh FileSaveTutorial, shows the
            // scores came back from storage rather than from memory.
            GameFiles.HighScores = null;
            GameFiles.InitilizeHighScores();
            FileSaveTutorial reloaded = new FileSaveTutorial();
            reloaded.Load();
            Assert.Equal(987654, GameFiles.HighScores[0]);
            // Only the BallsOnly table changes, so Classic's top stays 1000.
            Assert.Equal(987654, reloaded.tables.scores[(int)Game1.GameVariant.BallsOnly][0]);
            Assert.Equal(1000, reloaded.tables.scores[(int)Game1.GameVariant.Classic][0]);
            FileSaveTutorial.Statistics balls = reloaded.tables.statistics[(int)Game1.GameVariant.BallsOnly];
            // Statistics are checked as lower bounds, since earlier games in the shared storage
            // add to them.
            Assert.True(balls.gamesPlayed >= 1 && balls.highestLevel >= 7);
            Assert.True(reloaded.tables.statistics[FileSaveTutorial.ALL_TIME].totalScore >= 987654);
        }

        [Fact]
        public void ScoreGoesAboveTheFirstLowerOneAndATieDisplacesNothing()
        {
            // Ten scores from 1000 down to 100; the first 550 goes in before 500 and drops 100,
            // the second goes after the first 550, above the first lower score, and drops 200.
            List<int> table = Enumerable.Range(0, GameFiles.NUMBER_OF_FIELDS).Select(i => 1000 - i * 100).ToList();

            Assert.True(FileSaveTutorial.InsertScore(table, 550));
            Assert.True(FileSaveTutorial.InsertScore(table, 550));
            Assert.Equal(new[] { 1000, 900, 800, 700, 600, 550, 550, 500, 400, 300 }, table);
            // 300 only ties the last entry and 5 is below it, so neither enters, and the table
            // keeps its length.
            Assert.False(FileSaveTutorial.InsertScore(table, 300));
            Assert.False(FileSaveTutorial.InsertScore(table, 5));
            Assert.Equal(GameFiles.NUMBER_OF_FIELDS, table.Count);

            // The all-time flag follows GameFiles' own table: a tie with its last entry is no entry.
            StorageSteps.Start(fixture);
            // Copied before RecordGame, so the table can be compared afterwards and shown to be
            // unchanged.
            List<int> allTime = new List<int>(GameFiles.HighScores);
            Game1.playerOne.score = allTime[GameFiles.NUMBER_OF_FIELDS - 1];
            FileSaveTutorial files = new FileSaveTutorial();
            files.RecordGame(Game1.GameVariant.Classic, Game1.playerOne, 1);
            Assert.False(files.isHighScore_AllTime);
            Assert.Equal(allTime, GameFiles.HighScores);
        }

        [Fact]
        public void NoDeviceAtStartWarnsAndChoosingOneAnswers()
        {
            try
            {
                StorageSteps.SetDeviceMissing(true);
                // The device is cleared too, so Start runs as if none was ever chosen and must
                // show NoProfile.
                Game1.StorageDevice = null;
                StorageSteps.Start(fixture);
                Assert.Null(Game1.StorageDevice);
                Assert.Equal(Game1.WarningState.NoProfile, Game1.warningsToShow);

                // "Choose" with still no device: the warning comes back.
                StorageSteps.Press(fixture, Keys.Down);
                StorageSteps.Press(fixture, Keys.Enter);
                Assert.Equal(Game1.WarningState.NoProfile, Game1.warningsToShow);

                // The frame the answer is read on, the screen under the warning must not read it.
                StorageSteps.SetDeviceMissing(false);
                // Holding Enter raises isStorageWarningInput for that frame; on release the device
                // is found, and both the warning and the flag clear.
                StorageSteps.Hold(fixture, Keys.Enter);
                Assert.True(Game1.isStorageWarningInput);
                StorageSteps.Release(fixture, Keys.Enter);
                Assert.NotNull(Game1.StorageDevice);
                Assert.Equal(Game1.WarningState.None, Game1.warningsToShow);
                Assert.False(Game1.isStorageWarningInput);
            }
            finally
            {
                // Restores the device and clears any warning for later tests.
                StorageSteps.SetDeviceMissing(false);
                Game1.warningsToShow = Game1.WarningState.None;
            }
        }

        [Fact]
        public void PulledDeviceWarnsAndContinuingWithoutOneEndsIt()
        {
            try
            {
                StorageSteps.Start(fixture);
                Assert.NotNull(Game1.StorageDevice);
                StorageSteps.SetDeviceMissing(true);
                // A single frame with the device gone raises NoDevice.
                StorageSteps.Frame(fixture);
                Assert.Equal(Game1.WarningState.NoDevice, Game1.warningsToShow);

                // Up then Enter answers the warning, and one more frame must leave no warning
                // showing.
                StorageSteps.Press(fixture, Keys.Up);
                StorageSteps.Press(fixture, Keys.Enter);
                StorageSteps.Frame(fixture);
                Assert.Equal(Game1.WarningState.None, Game1.warningsToShow);
            }
            finally
            {
                StorageSteps.SetDeviceMissing(false);
                Game1.warningsToShow = Game1.WarningState.None;
            }
        }
    }
}
