using System;
using System.IO;
using HappyPong;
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

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Game.RunOneFrame();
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
