using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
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
            PausedScreen = Pause,
            ChooseGameMode,
            Difficulty,
            Customazation,
            GAME,
            Data,
            BigGraph,
            Quit
        }

        public enum GameVariant
        {
            Classic,
            BallsOnly,
            BulletsOnly,
            Credits
        }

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
        public const int SCREEN_WIDTH = 1280;
        public const int SCREEN_HEIGHT = 720;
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
        public static CurrentUpdateScreen curUpdateScreen = CurrentUpdateScreen.Intro;
        public static GameVariant gameVariant = GameVariant.Classic;
        public static ChallengeLevel challengeLevel = ChallengeLevel.Newbie;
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
        Words titleWord;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = SCREEN_WIDTH;
            graphics.PreferredBackBufferHeight = SCREEN_HEIGHT;
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            screenRect = new Rectangle(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT);
            textAreaRect = CalculateRectangleLocation(screenRect, 5, 5, 90, 90);
            playAreaRect = textAreaRect;
            xPercent = SCREEN_WIDTH / 100f;
            yPercent = SCREEN_HEIGHT / 100f;
            aspectRatio = (float)SCREEN_HEIGHT / SCREEN_WIDTH;
            float targetSize = (float)playAreaRect.Width / NUNBER_OF_TARGETS_PER_ROW;
            targetDimentions = new Vector2(targetSize, targetSize);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            FontClass.LoadContent(Content);
            titleWord = new Words("HappyPong", FontClass.getSize(20, textAreaRect.Width), textAreaRect, Color.White);
        }

        protected override void Update(GameTime gameTime)
        {
            IS_RUNNING_SLOWLY = gameTime.IsRunningSlowly;
            if (curUpdateScreen == CurrentUpdateScreen.Quit)
                Exit();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            FontClass.DrawWord(spriteBatch, titleWord);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        #region Helpers used by the other parts
        /// <summary>A sub-rectangle of area at x%/y% of it, w% wide and h% high.</summary>
        public static Rectangle CalculateRectangleLocation(Rectangle area, float xPercent, float yPercent, float widthPercent, float heightPercent)
        {
            return new Rectangle((int)(area.X + getPercentage(xPercent, area.Width)),
                                 (int)(area.Y + getPercentage(yPercent, area.Height)),
                                 (int)getPercentage(widthPercent, area.Width),
                                 (int)getPercentage(heightPercent, area.Height));
        }

        /// <summary>percentage % of inputValue, as LightClass.getPercentage.</summary>
        public static float getPercentage(float percentage, float inputValue)
        {
            return (inputValue * percentage) / 100;
        }

        public static bool CheckKey(GameKeys key, Condition condition)
        {
            return InputClass.IsKeyInCondition(key, condition);
        }

        public static int getRandomValue(int range)
        {
            return random.Next(range);
        }

        /// <summary>One step for every value levels played.</summary>
        public static int VisibilityByLevel(int value)
        {
            return stat.level / value;
        }

        public static RenderTarget2D InitializeRenderTarget(GraphicsDevice graphics, Rectangle rect)
        {
            return new RenderTarget2D(graphics, rect.Width, rect.Height, false, SurfaceFormat.Color,
                                      DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
        }
        #endregion
    }
}
