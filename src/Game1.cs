/*
 * Runs the XNA game loop and routes each frame to whichever screen is current. Initialize computes
 * the shared screen rectangles and percentages before base.Initialize triggers LoadContent, where
 * HUD and the menus lay themselves out from them. Each frame, Update reads the trial state and
 * input, then does one of three things: it advances a running fade (calling ArriveAtScreen once
 * the screen really changes), it holds a purchase notice until OK, or it runs the current screen's
 * logic. Menus ask for a new screen only through GoToScreen, which starts a fade. The choices made
 * on a menu are read from HUD when the fade arrives at the next screen. Draw composes the frame on
 * frameTarget and shows it through the fade on the back buffer.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using HappyPong.PelteRex;
using HappyPong.PrimaryClasses;
using HappyPong.PelteRex.UI;
using HappyPong.Sprites;

namespace HappyPong
{
    /// <summary>
    /// The start of the game: it owns the graphics device, the screen layout every other part
    /// reads, and the flow between the intro, the menus and play.
    /// </summary>
    public partial class Game1 : Game
    {
        #region Screen states
        public enum CurrentUpdateScreen
        {
            Intro,
            Splash,
            MainMenu,
            HighScores,
            Settings,
            Options,
            Credits,
            HowToPlay,
            Pause,
            /// <summary>
            /// PausedScreen shares Pause's underlying value, so both names are one screen; a switch
            /// can carry only one of them as a case label.
            /// </summary>
            PausedScreen = Pause,
            ChooseGameMode,
            Difficulty,
            Customazation,
            GAME,
            Data,
            BigGraph,
            Quit
        }

        /// <summary>
        /// The member order matters: GetChosenVariant casts random.Next(4) to this enum, so the
        /// values 0 to 3 must cover exactly these four variants, Credits included.
        /// </summary>
        public enum GameVariant
        {
            Classic,
            BallsOnly,
            BulletsOnly,
            Credits
        }

        /// <summary>
        /// The member order matters: in trial GetChosenChallenge casts random.Next(3), which
        /// reaches only the first three members, so GetReadyToDie must stay last to remain
        /// excluded.
        /// </summary>
        public enum ChallengeLevel
        {
            Newbie,
            ComeAtMeBrochacho,
            CEOofBosstown,
            GetReadyToDie
        }

        public enum WarningState
        {
            None,
            NoDevice,
            NoProfile,
            CanNotBuyGame,
            BuyGameRestart
        }

        /// <summary>
        /// A value type, so UpdateScore changes only the copy it is called on; a copy returned by a
        /// property or an indexer keeps none of the added points.
        /// </summary>
        public struct PlayerStruct
        {
            public int score;

            public void UpdateScore(int points)
            {
                score += points;
            }
        }
        #endregion

        #region Screen layout
        /// <summary>
        /// The fixed size that every layout rectangle and both render targets are built from; Draw
        /// later stretches the finished frame to whatever back-buffer bounds are actually in use.
        /// </summary>
        public const int SCREEN_WIDTH = 1280;
        public const int SCREEN_HEIGHT = 720;
        /// <summary>
        /// With 16 targets across the play area, each target is a square one sixteenth of the play
        /// width: 1152 / 16 = 72 pixels.
        /// </summary>
        public const int NUNBER_OF_TARGETS_PER_ROW = 16;

        /// <summary>The whole back buffer.</summary>
        public static Rectangle screenRect;
        /// <summary>The title-safe area all HUD text is laid out in (90 % of the screen).</summary>
        public static Rectangle textAreaRect;
        /// <summary>The area the paddle, balls and targets play in.</summary>
        public static Rectangle playAreaRect;
        /// <summary>Pixels per 1 % of the screen width and height.</summary>
        public static float xPercent;
        public static float yPercent;
        public static float aspectRatio;
        public static Vector2 targetDimentions;
        #endregion

        #region Shared state
        /// <summary>
        /// The screen that Update and Draw branch on. During play it changes through
        /// TransitionClass when a fade reaches its new screen.
        /// </summary>
        public static CurrentUpdateScreen curUpdateScreen = CurrentUpdateScreen.Intro;
        public static GameVariant gameVariant = GameVariant.Classic;
        public static ChallengeLevel challengeLevel = ChallengeLevel.Newbie;
        /// <summary>
        /// Only None lets the current screen's logic run. The two purchase values hold input until
        /// OK is pressed. NoDevice and NoProfile match neither branch in Update, so screen logic
        /// also stops while they are set.
        /// </summary>
        public static WarningState warningsToShow = WarningState.None;
        public static StorageDevice StorageDevice;
        public static bool getChooseDevice;
        public static bool IS_RUNNING_SLOWLY;
        public static bool isTutorialOver;
        public static BulletCollection bullets;
        public static ItemCollection items = new ItemCollection();
        public static FileSaveTutorial highScoreFiles = new FileSaveTutorial();
        public static StorageWarning storageWarning = new StorageWarning();
        public static LightClass light = new LightClass();
        public static StatisticsClass stat = new StatisticsClass();
        /// <summary>
        /// One generator shared by the surprise picks for mode and difficulty and by
        /// getRandomValue.
        /// </summary>
        static readonly Random random = new Random();
        #endregion

        #region Parts joined in other files
        /// <summary>Loads what play needs (Game1.Play.cs).</summary>
        partial void LoadPlayContent();
        /// <summary>Resets the paddle, balls, targets and the rest for a new game (Game1.Play.cs).</summary>
        partial void StartNewGame();
        /// <summary>One frame of the GAME screen (Game1.Play.cs).</summary>
        partial void UpdatePlay(GameTime gameTime);
        /// <summary>Draws the play area (Game1.Play.cs).</summary>
        partial void DrawPlay(SpriteBatch spriteBatch);
        /// <summary>Device choice, saved options and the score tables at start (Game1.Storage.cs).</summary>
        partial void InitializeStorage();
        /// <summary>Each frame: device choice requests and the storage warnings (Game1.Storage.cs).</summary>
        partial void UpdateStorage(GameTime gameTime);
        /// <summary>A finished game's score and statistics go into the tables (Game1.Storage.cs).</summary>
        partial void RecordFinishedGame();
        #endregion

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>Each frame is drawn here first, then shown through the screen fade.</summary>
        RenderTarget2D frameTarget;

        /// <summary>The trial state, read from the Guide each frame.</summary>
        public static bool isDemo = true;
        /// <summary>Set while a game is running or paused, so Settings returns to the pause menu.</summary>
        public static bool isPlayingGame;

        public Game1()
        {
            // The preferred back-buffer size is set here, before XNA creates the device.
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = SCREEN_WIDTH;
            graphics.PreferredBackBufferHeight = SCREEN_HEIGHT;
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            // These values must exist before base.Initialize at the end, because that call runs
            // LoadContent, where HUD.LoadContent positions the navigation words inside
            // textAreaRect.
            screenRect = new Rectangle(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT);
            // Worked numbers: 5 % of 1280 is 64 and 5 % of 720 is 36, so the result is (64, 36,
            // 1152, 648).
            textAreaRect = CalculateRectangleLocation(screenRect, 5, 5, 90, 90);
            playAreaRect = textAreaRect;
            // 12.8 pixels per percent across and 7.2 pixels per percent down.
            xPercent = SCREEN_WIDTH / 100f;
            yPercent = SCREEN_HEIGHT / 100f;
            // Height over width gives 720 / 1280 = 0.5625; the float cast prevents integer
            // division, which would yield 0.
            aspectRatio = (float)SCREEN_HEIGHT / SCREEN_WIDTH;
            float targetSize = (float)playAreaRect.Width / NUNBER_OF_TARGETS_PER_ROW;
            targetDimentions = new Vector2(targetSize, targetSize);

            InputClass.Initialize();
            TransitionClass.InitializeTransitions();
            MyBookGuied.Initilze();
            // Seeding HUD.curIsTrialMode means the first UpdateTrialMode compares Guide's state
            // against the real starting state, not against whatever HUD held before.
            isDemo = Guide.IsTrialMode;
            HUD.curIsTrialMode = isDemo;
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Both targets match the full 1280 x 720 screen. Play draws into playTarget, and each
            // finished frame goes to frameTarget.
            frameTarget = InitializeRenderTarget(GraphicsDevice, screenRect);
            playTarget = InitializeRenderTarget(GraphicsDevice, screenRect);

            // Fonts and the HUD art are loaded before the menu texts below, which size their words
            // from FontClass.
            FontClass.LoadContent(Content);
            HUD.LoadContent(Content);
            AudioClass.LoadMusic(Content);
            BackgroundManager.LoadBackgroundTextures(Content);
            StoryClass.SetUpScenes(Content);

            // Each menu's words are laid out once here. Customization and high scores take the
            // trial flag now; if the game is bought later, UpdateTrialMode clears their ISDEMO.
            HUD.splashText.SetUpMessage();
            HUD.mainMenuText.SetUpMessage();
            HUD.gameModeText.SetUpMessage();
            HUD.difficultyText.SetUpMessage();
            HUD.customazationText.SetUpMessage(isDemo);
            HUD.settingsText.SetUpMessage();
            HUD.pauseText.SetUpMessage();
            HUD.optionsText.SetUpMessage();
            HUD.howToPlayText.SetUpMessage();
            HUD.howToPlayText.LoadHelpTextures(Content);
            HUD.aboutText.SetUpMessage();
            HUD.highScoreText.SetUpMessage(isDemo);
            HUD.buyText.SetUpMessage();
            HUD.dataText.SetUpMessage();
            HUD.bigText.SetUpMessage();

            // Play content loads before storage starts, and both come after the HUD is ready.
            LoadPlayContent();
            InitializeStorage();

            // The game always starts on the intro story, whatever was chosen in an earlier
            // session.
            curUpdateScreen = CurrentUpdateScreen.Intro;
            StoryClass.Start();
        }

        protected override void Update(GameTime gameTime)
        {
            // Frame time in seconds, passed to the animations, the story and the menu rumble.
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            IS_RUNNING_SLOWLY = gameTime.IsRunningSlowly;

            // These steps run on every frame and in every state. Input is sampled here, before any
            // screen logic reads it, so the whole frame sees a single snapshot.
            UpdateTrialMode();
            InputClass.Update();
            HUD.UpdateBorderAnimation(deltaTime);
            MessageClass.UpdateMessages(gameTime);
            UpdateStorage(gameTime);

            // While a fade runs, no screen logic runs, so menu input is ignored until the fade
            // ends. ArriveAtScreen fires only on the frame when the returned screen differs from
            // the old one.
            if (TransitionClass.isChangingScreens)
            {
                CurrentUpdateScreen previousScreen = curUpdateScreen;
                curUpdateScreen = TransitionClass.UpdateFadeTransitions(gameTime, curUpdateScreen);
                if (curUpdateScreen != previousScreen)
                    ArriveAtScreen(previousScreen, curUpdateScreen);
            }
            else if (warningsToShow == WarningState.CanNotBuyGame || warningsToShow == WarningState.BuyGameRestart)
            {
                // A purchase overlay holds the screen until OK dismisses it.
                if (HUD.GetSelectCommands() == HUD.SelectCommands.OK)
                    warningsToShow = WarningState.None;
            }
            else if (warningsToShow == WarningState.None && !isStorageWarningInput)
            {
                // Reached only when no warning is set and no storage-warning input is pending.
                UpdateScreen(gameTime, deltaTime);
            }

            // Reaching Quit through a fade ends the game; base.Update still runs for this last
            // frame.
            if (curUpdateScreen == CurrentUpdateScreen.Quit)
                Exit();
            base.Update(gameTime);
        }

        /// <summary>
        /// Follows the Guide's trial state into the HUD; a change from trial to bought shows the
        /// restart notice once and lifts the locks.
        /// </summary>
        void UpdateTrialMode()
        {
            // Keeps last frame's trial state so that a change can be detected. Only a change from
            // trial to bought (true then false) shows the restart notice and unlocks the two
            // screens; the reverse change only updates the flags.
            HUD.prevIsTiralMode = HUD.curIsTrialMode;
            HUD.curIsTrialMode = Guide.IsTrialMode;
            HUD.ChangeTrailModeStatus = HUD.prevIsTiralMode != HUD.curIsTrialMode;
            HUD.isStatusTrialMode = HUD.curIsTrialMode;
            if (HUD.ChangeTrailModeStatus && !HUD.curIsTrialMode)
            {
                HUD.isBought = true;
                warningsToShow = WarningState.BuyGameRestart;
                HUD.customazationText.ISDEMO = false;
                HUD.highScoreText.ISDEMO = false;
            }
            // isDemo follows the Guide each frame, so every menu call below uses the current
            // state.
            isDemo = HUD.curIsTrialMode;
        }

        /// <summary>One frame of the current screen's own logic and input.</summary>
        void UpdateScreen(GameTime gameTime, float deltaTime)
        {
            // Each menu case follows one pattern. The HUD update reads input and sets
            // isChangeScreenAction, the matching GetNextScreen maps the chosen entry to a screen,
            // and GoToScreen starts the fade.
            switch (curUpdateScreen)
            {
                case CurrentUpdateScreen.Intro:
                    StoryClass.Update(deltaTime);
                    break;
                case CurrentUpdateScreen.Splash:
                    // Enter on the keyboard; on a pad A picks the active pad and, once the
                    // sign-in guide has been offered, moves on.
                    InputClass.UpdateDetermineActiveControler();
                    MyBookGuied.UpdateSplashInput();
                    if (CheckKey(GameKeys.Enter, Condition.Just_Pressed) || MyBookGuied.gameState == MyBookGuied.GameState.SelectingRole)
                    {
                        // Once a pad has pressed A, its index becomes the active controller for
                        // the rest of the game.
                        if (InputClass.isActiveControllorSet)
                            InputClass.SetActiveControlerIndex(InputClass.currentlyActiveControllor);
                        TransitionClass.ChangeScreens(CurrentUpdateScreen.MainMenu);
                    }
                    break;
                case CurrentUpdateScreen.MainMenu:
                    HUD.UpdateMenu_Main(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Main(curUpdateScreen, isDemo));
                    break;
                case CurrentUpdateScreen.ChooseGameMode:
                    HUD.UpdateMenu_GameMode(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_GameMode(curUpdateScreen, isDemo));
                    break;
                case CurrentUpdateScreen.Difficulty:
                    HUD.UpdateMenu_Difficulty(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Difficulty(curUpdateScreen, isDemo));
                    break;
                case CurrentUpdateScreen.Customazation:
                    HUD.UpdateMenu_Customazation(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Customazation(curUpdateScreen));
                    break;
                case CurrentUpdateScreen.GAME:
                    // The frame that asks for a pause does not advance play. The fade to Pause
                    // that follows also skips UpdatePlay, because no screen logic runs during
                    // fades.
                    if (CheckKey(GameKeys.Escape, Condition.Just_Pressed) || InputClass.CheckXbox_Start_buttonJustPressed())
                        GoToScreen(CurrentUpdateScreen.Pause);
                    else
                        UpdatePlay(gameTime);
                    break;
                case CurrentUpdateScreen.Pause:
                    HUD.UpdateMenu_Pause(gameTime);
                    if (HUD.isChangeScreenAction)
                    {
                        // Captured now, while the chosen pause entry is known, so that
                        // ArriveAtScreen can start a new game when the fade reaches GAME.
                        isRestart = HUD.activeButton_Pause == HUD.PauseButtons.RestartWarning_OK;
                        GoToScreen(HUD.GetNextScreen_Pause(curUpdateScreen));
                    }
                    break;
                case CurrentUpdateScreen.Settings:
                    HUD.UpdateMenu_Settings(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Settings(curUpdateScreen, isPlayingGame));
                    break;
                case CurrentUpdateScreen.Options:
                    HUD.UpdateMenu_Options(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Options(curUpdateScreen));
                    break;
                case CurrentUpdateScreen.HowToPlay:
                    HUD.UpdateMenu_HowToPlay(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_HowToPlay(curUpdateScreen, isPlayingGame));
                    break;
                case CurrentUpdateScreen.Credits:
                    HUD.UpdateMenu_About(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_About(curUpdateScreen));
                    break;
                case CurrentUpdateScreen.HighScores:
                    HUD.UpdateMenu_HighScore(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_HighScore(curUpdateScreen, isDemo));
                    break;
                case CurrentUpdateScreen.Data:
                    HUD.UpdateMenu_Data(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_Data(curUpdateScreen, isDemo));
                    break;
                case CurrentUpdateScreen.BigGraph:
                    HUD.UpdateMenu_BigGraph(isDemo, gameTime);
                    if (HUD.isChangeScreenAction)
                        GoToScreen(HUD.GetNextScreen_BigGraph(curUpdateScreen, isDemo));
                    break;
            }
            // This runs only when screen logic runs, so during fades and warnings the menu rumble
            // is not updated.
            if (curUpdateScreen != CurrentUpdateScreen.GAME)
                InputClass.UpdateMenuRumble(false, deltaTime);
        }

        /// <summary>Set when the pause menu's Restart was confirmed.</summary>
        bool isRestart;

        void GoToScreen(CurrentUpdateScreen nextScreen)
        {
            // A request for the screen already showing is dropped, so no fade starts and
            // ArriveAtScreen is never called for staying put.
            if (nextScreen != curUpdateScreen)
                TransitionClass.ChangeScreens(nextScreen);
        }

        /// <summary>
        /// Runs when the fade-out ends on the way to a new screen: the choices made on the screen
        /// left reach the game, and the new screen starts fresh.
        /// </summary>
        void ArriveAtScreen(CurrentUpdateScreen previousScreen, CurrentUpdateScreen nextScreen)
        {
            // The song pauses while the pause menu and the screens under it are up; leaving it
            // resumes the song, which Restart and End Game then replace.
            if ((previousScreen == CurrentUpdateScreen.GAME && nextScreen == CurrentUpdateScreen.Pause) ||
                (previousScreen == CurrentUpdateScreen.Pause && nextScreen != CurrentUpdateScreen.Settings))
                AudioClass.UpdateMusic();
            // The choices from the screen just left are read from HUD here, at the end of the
            // fade, rather than when the button was pressed.
            switch (nextScreen)
            {
                case CurrentUpdateScreen.MainMenu:
                    // The menu song restarts only when coming back from a game or from Data; other
                    // menus keep the current song. Clearing isPlayingGame sends later Settings and
                    // HowToPlay exits back toward the main menu.
                    if (isPlayingGame || previousScreen == CurrentUpdateScreen.Data)
                        AudioClass.BeginMenuSong();
                    isPlayingGame = false;
                    HUD.ResetGotoScreen_Main();
                    break;
                case CurrentUpdateScreen.ChooseGameMode:
                    HUD.ResetGotoScreen_GameMode(isDemo);
                    break;
                case CurrentUpdateScreen.Difficulty:
                    // The variant is read only when arriving from ChooseGameMode, so stepping back
                    // to Difficulty from Customization keeps the earlier pick.
                    if (previousScreen == CurrentUpdateScreen.ChooseGameMode)
                        gameVariant = GetChosenVariant();
                    HUD.ResetGotoScreen_Difficulty(isDemo);
                    break;
                case CurrentUpdateScreen.Customazation:
                    // Likewise, the challenge is read only when coming forward from Difficulty.
                    if (previousScreen == CurrentUpdateScreen.Difficulty)
                        challengeLevel = GetChosenChallenge();
                    HUD.ResetGotoScreen_Customazation(isDemo);
                    break;
                case CurrentUpdateScreen.GAME:
                    // A new game starts only from Customization or after a confirmed restart.
                    // Resuming from Pause continues the running game. isRestart is cleared so that
                    // a later resume is not taken as a restart.
                    if (previousScreen == CurrentUpdateScreen.Customazation || isRestart)
                    {
                        isRestart = false;
                        isPlayingGame = true;
                        // The song is chosen before StartNewGame, so the new game starts with the
                        // player's music type.
                        AudioClass.StartGameSong = GetChosenSong();
                        StartNewGame();
                    }
                    break;
                case CurrentUpdateScreen.Pause:
                    HUD.ResetGotoScreen_Pause();
                    break;
                case CurrentUpdateScreen.Settings:
                    HUD.ResetGotoScreen_Settings();
                    break;
                case CurrentUpdateScreen.Options:
                    HUD.ResetGotoScreen_Options();
                    break;
                case CurrentUpdateScreen.HowToPlay:
                    HUD.ResetGotoScreen_HowToPlay();
                    break;
                case CurrentUpdateScreen.Credits:
                    HUD.ResetGotoScreen_About();
                    break;
                case CurrentUpdateScreen.HighScores:
                    // Both flags are true only when returning from Data.
                    HUD.ResetGotoScreen_HighScore(isDemo, previousScreen == CurrentUpdateScreen.Data, previousScreen == CurrentUpdateScreen.Data);
                    break;
                case CurrentUpdateScreen.Data:
                    // Data clears isPlayingGame. Its layout is reset only on a fresh entry, so
                    // returning from BigGraph or HighScores keeps the player's place.
                    isPlayingGame = false;
                    if (previousScreen != CurrentUpdateScreen.BigGraph && previousScreen != CurrentUpdateScreen.HighScores)
                        HUD.ResetGotoScreen_Data(isDemo);
                    break;
                case CurrentUpdateScreen.BigGraph:
                    HUD.ResetGotoScreen_BigGraph(isDemo);
                    break;
            }
        }

        /// <summary>The game song for the music type chosen on the Customization screen.</summary>
        static Song GetChosenSong()
        {
            // Relaxing and Pumpin each map to their own song; any other music type falls through
            // to EndevoringStruggle.
            switch (HUD.customazationText.musicType)
            {
                case HUD.CustomazationMessages.MusicType.Relaxing:
                    return AudioClass.BenevolentSoul;
                case HUD.CustomazationMessages.MusicType.Pumpin:
                    return AudioClass.PowerBeat;
            }
            return AudioClass.EndevoringStruggle;
        }

        /// <summary>The game mode highlighted when ChooseGameMode was left; SuprizeMe picks one.</summary>
        static GameVariant GetChosenVariant()
        {
            switch (HUD.activeButton_GameMode)
            {
                case HUD.GameModeButtons.Ballzooka:
                    return GameVariant.BallsOnly;
                case HUD.GameModeButtons.WeponizerExtreme:
                    return GameVariant.BulletsOnly;
                case HUD.GameModeButtons.Credits:
                    return GameVariant.Credits;
                case HUD.GameModeButtons.SuprizeMe:
                    // In trial SuprizeMe always gives Classic. Otherwise random.Next(4) returns 0
                    // to 3, so any variant can come up; for example, 2 gives BulletsOnly and 3
                    // gives Credits.
                    return isDemo ? GameVariant.Classic : (GameVariant)random.Next(4);
            }
            // Any other button, the classic one included, gives Classic.
            return GameVariant.Classic;
        }

        /// <summary>The difficulty highlighted when Difficulty was left; Surprize picks one.</summary>
        static ChallengeLevel GetChosenChallenge()
        {
            switch (HUD.activeButton_Difficulty)
            {
                case HUD.DifficultyButtons.ComeAtMeBrochacho:
                    return ChallengeLevel.ComeAtMeBrochacho;
                case HUD.DifficultyButtons.CEOofBosstown:
                    return ChallengeLevel.CEOofBosstown;
                case HUD.DifficultyButtons.GetReadyToDie:
                    return ChallengeLevel.GetReadyToDie;
                case HUD.DifficultyButtons.Surprize:
                    // In trial, Next(3) returns 0 to 2, so GetReadyToDie (3) cannot come up; the
                    // full game draws from all four levels.
                    return (ChallengeLevel)random.Next(isDemo ? 3 : 4);
            }
            // Newbie for its own button and for any button not listed.
            return ChallengeLevel.Newbie;
        }

        protected override void Draw(GameTime gameTime)
        {
            // On GAME and Pause, play is drawn into playTarget first. Then frameTarget becomes the
            // target and DrawPlayFrame draws onto it, so the pause menu below lands on top of
            // play.
            if (curUpdateScreen == CurrentUpdateScreen.GAME || curUpdateScreen == CurrentUpdateScreen.Pause)
            {
                GraphicsDevice.SetRenderTarget(playTarget);
                GraphicsDevice.Clear(Color.Black);
                DrawPlay(spriteBatch);
                GraphicsDevice.SetRenderTarget(frameTarget);
                GraphicsDevice.Clear(Color.Black);
                DrawPlayFrame(gameTime);
            }
            else
            {
                GraphicsDevice.SetRenderTarget(frameTarget);
                GraphicsDevice.Clear(Color.Black);
            }

            // One batch carries the screen's own art, the HUD and the messages, all drawn into
            // frameTarget.
            spriteBatch.Begin();
            switch (curUpdateScreen)
            {
                case CurrentUpdateScreen.Intro:
                    StoryClass.Draw(spriteBatch);
                    break;
                // Nothing more is drawn for GAME; its picture is already on frameTarget.
                case CurrentUpdateScreen.GAME:
                    break;
                // Data and BigGraph draw the dimming layer and their own text; DrawHUD is skipped
                // for them unless a warning is up.
                case CurrentUpdateScreen.Data:
                    HUD.DrawReadBk(spriteBatch);
                    HUD.dataText.DrawMenuMessages(spriteBatch, isDemo);
                    break;
                case CurrentUpdateScreen.BigGraph:
                    HUD.DrawReadBk(spriteBatch);
                    HUD.bigText.DrawMenuMessages(spriteBatch, isDemo);
                    break;
                case CurrentUpdateScreen.ChooseGameMode:
                    spriteBatch.Draw(BackgroundManager.GetBackgoundTexture_Variant(), screenRect, Color.White);
                    break;
                case CurrentUpdateScreen.Difficulty:
                    spriteBatch.Draw(BackgroundManager.GetBackgoundTexture_Difficulty(), screenRect, Color.White);
                    break;
            }
            // The menus, and any warning over whatever screen is up.
            if (curUpdateScreen != CurrentUpdateScreen.Intro && curUpdateScreen != CurrentUpdateScreen.GAME &&
                curUpdateScreen != CurrentUpdateScreen.Data && curUpdateScreen != CurrentUpdateScreen.BigGraph ||
                warningsToShow != WarningState.None)
                HUD.DrawHUD(curUpdateScreen, spriteBatch, isPlayingGame, isDemo);
            // Messages are drawn last in the batch, over the menus and any warning.
            MessageClass.DrawMessages(spriteBatch);
            spriteBatch.End();

            // Switching back to the back buffer before drawing frameTarget, since a render target
            // cannot be sampled while it is still bound.
            GraphicsDevice.SetRenderTarget(null);
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            // The frame is stretched to the back buffer the display options chose.
            TransitionClass.DrawFadeTransitions(spriteBatch, frameTarget, GraphicsDevice.PresentationParameters.Bounds);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        #region Helpers used by the other parts
        /// <summary>A sub-rectangle of area at x%/y% of it, w% wide and h% high.</summary>
        public static Rectangle CalculateRectangleLocation(Rectangle area, float xPercent, float yPercent, float widthPercent, float heightPercent)
        {
            // Each value is truncated toward zero. For example, screenRect with (5, 5, 90, 90)
            // gives (64, 36, 1152, 648); with a 1000-wide area, 33.3 % gives 333, dropping the
            // fraction.
            return new Rectangle((int)(area.X + getPercentage(xPercent, area.Width)),
                                 (int)(area.Y + getPercentage(yPercent, area.Height)),
                                 (int)getPercentage(widthPercent, area.Width),
                                 (int)getPercentage(heightPercent, area.Height));
        }

        /// <summary>percentage % of inputValue, as LightClass.getPercentage.</summary>
        public static float getPercentage(float percentage, float inputValue)
        {
            // Multiplies before dividing. For example, 5 % of 720 is 3600 / 100 = 36.
            return (inputValue * percentage) / 100;
        }

        public static bool CheckKey(GameKeys key, Condition condition)
        {
            return InputClass.IsKeyInCondition(key, condition);
        }

        public static int getRandomValue(int range)
        {
            // Returns 0 to range minus 1; a range of 0 returns 0, and a negative range throws
            // ArgumentOutOfRangeException.
            return random.Next(range);
        }

        /// <summary>One step for every value levels played.</summary>
        public static int VisibilityByLevel(int value)
        {
            // Integer division: level 7 with value 3 gives 2. A value of 0 throws
            // DivideByZeroException.
            return stat.level / value;
        }

        public static RenderTarget2D InitializeRenderTarget(GraphicsDevice graphics, Rectangle rect)
        {
            // No mipmaps, no depth buffer and no multisampling. PreserveContents keeps the
            // target's pixels when another target is bound and then this one is bound again.
            return new RenderTarget2D(graphics, rect.Width, rect.Height, false, SurfaceFormat.Color,
                                      DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
        }
        #endregion
    }
}
