using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using HappyPong;
using HappyPong.PrimaryClasses;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HappyPong.Tests
{
    /// <summary>
    /// One Game1 for the whole test run (a second Game in one process crashes in Mesa). Its
    /// storage device is a folder of its own.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        public readonly Game1 Game;
        public readonly string StorageRoot;

        public GameFixture()
        {
            StorageRoot = Path.Combine(Path.GetTempPath(), "happypong-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XNA_STORAGE_ROOT", StorageRoot);
            Game = new Game1();
            Game.RunOneFrame();
        }

        /// <summary>Runs frames of Update only; drawing is skipped, since a test reads state.</summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        void Frame()
        {
            Game.SuppressDraw();
            Game.RunOneFrame();
        }

        /// <summary>
        /// Holds a key down for one frame and lets it go the next, through the list MonoGame's
        /// SDL platform fills from key events.
        /// </summary>
        public void Press(Keys key)
        {
            List<Keys> down = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            down.Add(key);
            Frame();
            down.Remove(key);
            Frame();
        }

        /// <summary>Runs frames until the screen fade has ended on screen (at most five seconds).</summary>
        public void Settle()
        {
            for (int i = 0; i < 300 && TransitionClass.isChangingScreens; i++)
                Frame();
            Frames(15);
        }

        /// <summary>Goes to a screen the way the program does, through the screen fade.</summary>
        public void GoTo(Game1.CurrentUpdateScreen screen)
        {
            TransitionClass.ChangeScreens(screen);
            Settle();
        }

        /// <summary>Customization's Start Game, as the player reaches play, after choose has set its choices.</summary>
        public void StartFromCustomization(Action choose = null)
        {
            GoTo(Game1.CurrentUpdateScreen.Customazation);
            choose?.Invoke();
            Press(Keys.Up);                           // Start Game
            Frames(20);
            Press(Keys.Enter);
            Settle();
            Assert.Equal(Game1.CurrentUpdateScreen.GAME, Game1.curUpdateScreen);
            Assert.True(Game1.isPlayingGame);
        }

        public void Dispose()
        {
            Game.Dispose();
            if (Directory.Exists(StorageRoot))
                Directory.Delete(StorageRoot, true);
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }
}
