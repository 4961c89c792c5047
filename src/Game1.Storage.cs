using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using HappyPong.PelteRex;

namespace HappyPong
{
    /// <summary>
    /// The storage device: choosing it, the warnings when there is none or it is pulled, the
    /// saved options and score tables read at start, a finished game's score recorded, and the
    /// display options put on the window.
    /// </summary>
    public partial class Game1
    {
        /// <summary>
        /// Set on a frame the storage warnings showed and read the menu input, so the screen
        /// under them must not read it that frame.
        /// </summary>
        public static bool isStorageWarningInput;

        /// <summary>The device choice under way, finished when it IsCompleted.</summary>
        static IAsyncResult deviceResult;
        static GraphicsDeviceManager displayGraphics;

        /// <summary>Starts the choice of a storage device; UpdateStorage takes the device when it IsCompleted.</summary>
        public static void BeginGetStorageDevice_usingIsCompleted()
        {
            deviceResult = StorageDevice.BeginShowSelector(null, null);
        }

        /// <summary>
        /// Sets the back buffer (and so the window) size and full screen, when they change. Full
        /// screen covers the desktop, so its back buffer is the desktop's size.
        /// </summary>
        public static void ApplyDisplay(Point size, bool isFullScreen)
        {
            if (isFullScreen)
                size = new Point(GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height);
            if (displayGraphics.PreferredBackBufferWidth == size.X && displayGraphics.PreferredBackBufferHeight == size.Y &&
                displayGraphics.IsFullScreen == isFullScreen)
                return;
            displayGraphics.PreferredBackBufferWidth = size.X;
            displayGraphics.PreferredBackBufferHeight = size.Y;
            displayGraphics.IsFullScreen = isFullScreen;
            displayGraphics.ApplyChanges();
        }

        partial void InitializeStorage()
        {
            displayGraphics = graphics;
            // Full screen covers the desktop as it is rather than changing its mode.
            graphics.HardwareModeSwitch = false;

            // GameFiles chooses the device when none is chosen yet.
            GameFiles.InitilizeHighScores();
            HUD.optionsText.ReadFileValues();
            HUD.optionsText.SetCurrentValuesToFile();
            highScoreFiles.Load();

            storageWarning.SetUpWords(Content);
            if (storageWarning.IsDeviceNotChosen())
                ShowStorageWarning(WarningState.NoProfile);
        }

        partial void UpdateStorage(GameTime gameTime)
        {
            bool isWarningShown = warningsToShow == WarningState.NoDevice || warningsToShow == WarningState.NoProfile;

            if (getChooseDevice)
            {
                getChooseDevice = false;
                BeginGetStorageDevice_usingIsCompleted();
            }

            if (deviceResult != null && deviceResult.IsCompleted)
            {
                StorageDevice = StorageDevice.EndShowSelector(deviceResult);
                deviceResult = null;
                if (storageWarning.IsDeviceNotChosen())
                    ShowStorageWarning(WarningState.NoProfile);
                else
                {
                    // The tables on the newly chosen device replace the ones in use, so a later
                    // save does not write over them.
                    GameFiles.InitilizeHighScores();
                    highScoreFiles.Load();
                }
            }

            if (isWarningShown)
            {
                storageWarning.Update();
                if (!storageWarning.IsDevicePullWarning && !storageWarning.IsDeviceNotChosenWarning)
                    warningsToShow = WarningState.None;
            }
            else if (warningsToShow == WarningState.None && storageWarning.IsDevicePulled(StorageDevice))
                ShowStorageWarning(WarningState.NoDevice);

            isStorageWarningInput = isWarningShown || warningsToShow == WarningState.NoDevice || warningsToShow == WarningState.NoProfile;
        }

        static void ShowStorageWarning(WarningState warning)
        {
            warningsToShow = warning;
            storageWarning.warningSound.Play();
        }

        partial void RecordFinishedGame()
        {
            highScoreFiles.RecordGame(gameVariant, playerOne, stat.level);
        }
    }
}
