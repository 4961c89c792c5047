/*
 * Runs the menus of the Data statistics screen and the BigGraph screen. Each frame, UpdateMenu_*
 * either reads a select command or, while a highlight transformation is running, advances that
 * animation instead. A directional command moves the highlight through a two-column grid of Data
 * entries, gives the old entry its non-active color and the new one its active color. Applying an
 * active color through SetWordColor_* also re-points the shared borderWord, and if the border
 * rectangle changed, a transformation starts that animates both words' colors and the border over
 * later frames. OK and some Return presses spawn a poofy word and raise isChangeScreenAction,
 * after which GetNextScreen_* maps the highlighted entry and the stored command to the next
 * screen; ResetGotoScreen_* restores the default highlight and colors.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace HappyPong
{
    public static partial class HUD
    {
      
        #region Public Fields

        public static bool isNavHidden = false;

        public static bool canUseY = false;

        /// <summary>
        /// Lifetime passed to MessageClass.MakePoofyText for every poofy word spawned by the
        /// CreatePoofyText_* methods below.
        /// </summary>
        public static float HUDpoofyTextLife = .56f;

        public static List<SoundEffect> noteList = new List<SoundEffect>();
        #endregion

        static Random rand = new Random();

        #region Private fields
        /// <summary>
        /// Highlight color for the selected entry. Together with activeNotInFullVersion it is the
        /// only color that makes SetWordColor_Data and SetWordColor_BigGraph re-point the border
        /// word, and the test is exact equality.
        /// </summary>
        public static Color activeColor = new Color(166, 250, 180);
        /// <summary>
        /// Color given to an entry when it loses the highlight, except for the four right-column
        /// Data statistics in demo mode.
        /// </summary>
        static Color nonActiveColor = new Color(230, 10, 23);
        /// <summary>
        /// Highlight color for PointsPerSecond, KillCount, BulletsFired and BulletAccuracy when
        /// isDemo is true; like activeColor, it also moves the border word onto the entry it is
        /// applied to.
        /// </summary>
        static Color activeNotInFullVersion = Color.Gray;
        /// <summary>
        /// Unhighlighted color for those same four Data statistics in demo mode.
        /// </summary>
        static Color nonActiveNotInFullVersion = Color.Purple;
        /// <summary>
        /// Raised by CreatePoofyText_* when OK or a qualifying Return is pressed, and cleared at
        /// the start of GetNextScreen_Data and GetNextScreen_BigGraph, so each request is consumed
        /// by one call.
        /// </summary>
        public static bool isChangeScreenAction = false;
        /// <summary>
        /// Most recent command read by UpdateMenu_*. CreatePoofyText_* and GetNextScreen_* read
        /// this shared value instead of taking it as a parameter, so they only see the right
        /// command after the update that stored it.
        /// </summary>
        static SelectCommands command = SelectCommands.None;
        static double transformationTimer = 0;

         /// <summary>
         /// While true, UpdateMenu_Data and UpdateMenu_BigGraph ignore input and only advance the
         /// running highlight animation; it is tested again right after UpdateTransformation to
         /// detect the last frame.
         /// </summary>
         public static bool isTranformationAction = false;
         /// <summary>
         /// Start and end colors for the words gaining and losing the highlight, plus the border
         /// rectangle's start and end, read by the StartTransformValues_* and EndTransformValues_*
         /// methods.
         /// </summary>
         public static TransformButtonStruct HUDTransformations = new TransformButtonStruct();
        
        #endregion


        #region Message Classes

        /// <summary>
        /// Word sets for each screen. The methods below use dataText and bigText, changing their
        /// words' color fields and their borderWord in place.
        /// </summary>
        public static MainMenuMessages mainMenuText = new MainMenuMessages();
        public static SettingsMessages settingsText = new SettingsMessages();
        public static SplashMessages splashText = new SplashMessages();
        public static DifficultyMessages difficultyText = new DifficultyMessages();
        public static DataMessages dataText = new DataMessages();
        public static PauseMessages pauseText = new PauseMessages();
        public static BigGraphMessages bigText = new BigGraphMessages();
        public static GameModeMessages gameModeText = new GameModeMessages();
        public static CustomazationMessages customazationText = new CustomazationMessages();
        public static HowToPlayMessages howToPlayText = new HowToPlayMessages();
        public static AboutMessages aboutText = new AboutMessages();
        public static HighScoreMessages highScoreText = new HighScoreMessages();
        public static OptionsMessages optionsText = new OptionsMessages();
        public static BuyMessages buyText = new BuyMessages();

        public static bool curIsTrialMode = false;
        public static bool prevIsTiralMode = false;
        public static bool ChangeTrailModeStatus = false;
        public static bool isStatusTrialMode = false;

        public static bool isBought = false;
        #endregion

        #region temp resets and colors
        /// <summary>
        /// Each screen keeps the highlighted entry and the one it replaced. The replaced entry is
        /// the word faded toward its non-active color while a transformation runs.
        /// </summary>
        static MainMenuButtons activeButton_Main = MainMenuButtons.Play;
        static MainMenuButtons prevButton_Main = MainMenuButtons.Play;

        static OptionsButtons activeButton_Options = OptionsButtons.Audio_Main;
        static OptionsButtons prevButton_Options = OptionsButtons.Audio_Main;

        public static HighScoreButtons activeButton_HighScore = HighScoreButtons.HighScore_AllTime;
        static HighScoreButtons prevButton_HighScore = HighScoreButtons.HighScore_AllTime;
        static HighScoreButtons  variantButton = HighScoreButtons.HighScore_AllTime;

        static AboutButtons activeButton_About = AboutButtons.Page1;
        static AboutButtons prevButton_About = AboutButtons.Page1;

        public static HowToPlayButtons activeButton_HowToPlay = HowToPlayButtons.Overview;
        static HowToPlayButtons prevButton_HowToPlay = HowToPlayButtons.Overview;

        public static CustomazationButtons activeButton_Customazation = CustomazationButtons.Warping;
        static CustomazationButtons prevButton_Customazation = CustomazationButtons.Warping;

        public static PauseButtons activeButton_Pause = PauseButtons.Resume;
        static PauseButtons prevButton_Pause = PauseButtons.Resume;

        public static GameModeButtons activeButton_GameMode = GameModeButtons.Classic;
        static GameModeButtons prevButton_GameMode = GameModeButtons.Classic;

        public static SettingsButtons activeButton_Settings = SettingsButtons.HowToPlay;
        static SettingsButtons prevButton_Settings = SettingsButtons.HowToPlay;

        public static DifficultyButtons activeButton_Difficulty = DifficultyButtons.Newbie;
        static DifficultyButtons prevButton_Difficulty = DifficultyButtons.Newbie;

        public static DataButtons activeButton_Data = DataButtons.Next;
        static DataButtons prevButton_Data = DataButtons.Next;

        //initale setup to Return so there are no pre bio graphic wierd ness
        public static BigGraphButtons activeButton_BigGraph = BigGraphButtons.Return;
        public static BigGraphButtons prevButton_BigGraph = BigGraphButtons.Return;
        #endregion

        #region UpdateMenus
        #region Difficulty
        /// <summary>
        /// Spawns a poofy copy of the highlighted Difficulty word and flags a pending screen
        /// change. The copy fades from the word's current color to red on Return and to green on
        /// OK.
        /// </summary>
        static void CreatePoofyText_Difficulty()
        {
            Color toColor =  GetWordColor_Difficulty(activeButton_Difficulty);

            isChangeScreenAction = true;

            // toColor starts as the word's own color, so for any other command the poofy word
            // keeps its color.
            switch (command)
            {
                case SelectCommands.Return:
                    toColor = Color.Red;
                    break;

                case SelectCommands.OK:
                    toColor = Color.Green;
                    break;
            }
            MessageClass.MakePoofyText(GetPoofyWord_Difficulty(activeButton_Difficulty), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_Difficulty(activeButton_Difficulty), toColor);
        }
        #endregion

        #region Data
        /// <summary>
        /// Same as the Difficulty version, but Left also maps to green. UpdateMenu_Data calls it on
        /// OK, and on Return while Next is highlighted.
        /// </summary>
        static void CreatePoofyText_Data()
        {
            Color toColor =  GetWordColor_Data(activeButton_Data); 

            isChangeScreenAction = true;

            switch (command)
            {
                case SelectCommands.Return:
                    toColor = Color.Red;
                    break;

                case SelectCommands.OK:
                    toColor = Color.Green;
                    break;

                case SelectCommands.Left:
                    toColor = Color.Green;
                    break;
            }

            // The starting color is read from the word again here, so it equals toColor's default
            // when the command is neither Return, OK nor Left.
            MessageClass.MakePoofyText(GetPoofyWord_Data(activeButton_Data), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_Data(activeButton_Data), toColor);
        }

        /// <summary>
        /// Moves the Data highlight through a two-column grid and returns the new entry without
        /// touching any colors. The left column, top to bottom, is Next, Score, TargetsOnScreen,
        /// Health, Level; the right column is Menu, PointsPerSecond, KillCount, BulletsFired,
        /// BulletAccuracy. Up and Down wrap within a column, Right and Left jump to the same row of
        /// the other column, and pushing outward from a column keeps the selection. For example,
        /// Down from Level gives Next, and Left from KillCount gives TargetsOnScreen.
        /// </summary>
        static DataButtons ChangeActiveButton_Data (DataButtons activeButton, SelectCommands command,bool isDemo)
        {
            DataButtons retButton =  activeButton;

            // Return from any entry other than Next jumps straight to Next before the grid is
            // consulted. Return on Next falls through to the switch, where Next has no Return
            // case, so Next is kept.
            if (command == SelectCommands.Return)
            {
                if (retButton != DataButtons.Next)
                {
                    return DataButtons.Next;                    
                }
            }

            switch (activeButton)
            {
                case DataButtons.Menu:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.BulletAccuracy;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.PointsPerSecond;    
                            break;

                        case SelectCommands.Left:
                            retButton = DataButtons.Next;
                            break;

                        case SelectCommands.Return:
                            retButton = DataButtons.Next;
                            break;
                    }
                    break;

                // Next is the top of the left column, so Up wraps to Level at the bottom, and
                // Right pairs it with Menu.
                case DataButtons.Next:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.Level;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.Score;
                            break;

                        // Next is already in the left column, so Left keeps it; the other
                        // left-column entries behave the same.
                        case SelectCommands.Left:
                          
                            break;

                        case SelectCommands.Right:
                            retButton = DataButtons.Menu;
                            break;
                    }
                    break;

                case DataButtons.Score:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.Next;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.TargetsOnScreen;
                            break;

                        case SelectCommands.Left:

                            break;

                        case SelectCommands.Right:
                            retButton = DataButtons.PointsPerSecond;
                            break;
                    }
                    break;

                case DataButtons.TargetsOnScreen:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.Score;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.Health;
                            break;

                        case SelectCommands.Left:

                            break;

                        case SelectCommands.Right:
                            retButton = DataButtons.KillCount;
                            break;
                    }
                    break;

                case DataButtons.Health:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.TargetsOnScreen;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.Level;
                            break;

                        case SelectCommands.Left:

                            break;

                        case SelectCommands.Right:
                            retButton = DataButtons.BulletsFired;
                            break;
                    }
                    break;

                case DataButtons.Level:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.Health;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.Next;
                            break;

                        case SelectCommands.Left:

                            break;

                        case SelectCommands.Right:
                            retButton = DataButtons.BulletAccuracy;
                            break;
                    }
                    break;

                // PointsPerSecond pairs with Score, the second row of the left column, and Up
                // returns to Menu at the top of its column.
                case DataButtons.PointsPerSecond:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.Menu;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.KillCount;
                            break;

                        case SelectCommands.Left:
                            retButton = DataButtons.Score;
                            break;

                        case SelectCommands.Right:

                            break;
                    }
                    break;

                case DataButtons.KillCount:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.PointsPerSecond;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.BulletsFired;
                            break;

                        case SelectCommands.Left:
                            retButton = DataButtons.TargetsOnScreen;
                            break;

                        case SelectCommands.Right:

                            break;
                    }
                    break;

                case DataButtons.BulletsFired:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.KillCount;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.BulletAccuracy;
                            break;

                        case SelectCommands.Left:
                            retButton = DataButtons.Health;
                            break;

                        case SelectCommands.Right:

                            break;
                    }
                    break;

                // BulletAccuracy is the bottom of the right column, so Down wraps to Menu.
                case DataButtons.BulletAccuracy:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retButton = DataButtons.BulletsFired;
                            break;

                        case SelectCommands.Down:
                            retButton = DataButtons.Menu;
                            break;

                        case SelectCommands.Left:
                            retButton = DataButtons.Level;
                            break;

                        case SelectCommands.Right:

                            break;
                    }
                    break;

            }

            // Commands with no case for the current entry, such as OK, return the input entry
            // unchanged.
            return retButton;
        }

        /// <summary>
        /// Writes a color onto one Data word. When that color is an active one, it first points
        /// dataText.borderWord at that word so the border frames the new selection. Because the
        /// test is exact equality against activeColor and activeNotInFullVersion, non-active colors
        /// and in-between animation colors leave the border where it was.
        /// </summary>
        static void SetWordColor_Data(DataButtons button, Color WordColor)
        {
            bool isTransform;

            if ((WordColor == activeColor) ||
                (WordColor == activeNotInFullVersion))
            {
                isTransform = true;
            }
            else
            {
                isTransform = false;
            }

            switch (button)
            {
                case DataButtons.Menu:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.menu;
                    }
                    dataText.menu.color = WordColor;
                    break;

                case DataButtons.Next:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.next;
                    }
                    dataText.next.color = WordColor;
                    break;

                case DataButtons.Score:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_score;
                    }
                    dataText.word_score.color = WordColor;
                    break;

                case DataButtons.TargetsOnScreen:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_targetsOnScreen;
                    }
                    dataText.word_targetsOnScreen.color = WordColor;
                    break;

                case DataButtons.Health:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_life;
                    }
                    dataText.word_life.color = WordColor;
                    break;

                case DataButtons.Level:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_level;
                    }
                    dataText.word_level.color = WordColor;
                    break;

                case DataButtons.PointsPerSecond:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_scorePerSecond;
                    }
                    dataText.word_scorePerSecond.color = WordColor;
                    break;

                case DataButtons.KillCount:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_targetsKilledPerSecond;
                    }
                    dataText.word_targetsKilledPerSecond.color = WordColor;
                    break;

                case DataButtons.BulletsFired:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_bulletsFired;
                    }
                    dataText.word_bulletsFired.color = WordColor;
                    break;


                case DataButtons.BulletAccuracy:
                    if (isTransform)
                    {
                        dataText.borderWord = dataText.word_bulletAccuracy;
                    }
                    dataText.word_bulletAccuracy.color = WordColor;
                    break;
            }
        }
        #endregion

        #region Big Graphs
        /// <summary>
        /// BigGraph counterpart of CreatePoofyText_Data. The single Back word poofs toward red on
        /// Return and toward green on OK.
        /// </summary>
        static void CreatePoofyText_BigGraph()
        {
            Color toColor = GetWordColor_BigGraph(activeButton_BigGraph);

            isChangeScreenAction = true;

            switch (command)
            {
                case SelectCommands.Return:
                    toColor = Color.Red;
                    break;

                case SelectCommands.OK:
                    toColor = Color.Green;
                    break;
            }

            MessageClass.MakePoofyText(GetPoofyWord_BigGraph(activeButton_BigGraph), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_BigGraph(activeButton_BigGraph), toColor);
        }

        /// <summary>
        /// Overload for the BigGraph screen, whose only listed entry is Return, so the incoming
        /// entry is handed back unchanged for every command.
        /// </summary>
        static BigGraphButtons ChangeActiveButton_Data(BigGraphButtons activeButton, SelectCommands command, bool isDemo)
        {
            BigGraphButtons retButton = activeButton;
            switch (activeButton)
            {
                case BigGraphButtons.Return:
                    break;
            }

            return retButton;
        }

        /// <summary>
        /// Applies the same border rule as SetWordColor_Data to Back, the only BigGraph word.
        /// </summary>
        static void SetWordColor_BigGraph(BigGraphButtons button, Color WordColor)
        {
            bool isTransform;

            if ((WordColor == activeColor) ||
                (WordColor == activeNotInFullVersion))
            {
                isTransform = true;
            }
            else
            {
                isTransform = false;
            }

            switch (button)
            {
                case BigGraphButtons.Return:
                    if (isTransform)
                    {
                        bigText.borderWord = bigText.Back;
                    }
                    bigText.Back.color = WordColor;
                    break;
            }
        }
        #endregion
        #endregion

        #region GetNextScreen
        #region Data 
        /// <summary>
        /// Turns the highlighted Data entry and the last stored command into the next screen. It
        /// clears isChangeScreenAction first, so the request is consumed once. Menu with OK leads
        /// to MainMenu, Next with OK or Return leads to HighScores, and any statistic entry with OK
        /// leads to BigGraph; everything else stays on curScreen. isDemo does not affect the
        /// result.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_Data(Game1.CurrentUpdateScreen curScreen, bool isDemo)
        {
            isChangeScreenAction = false;
            switch (activeButton_Data)
            {
                case DataButtons.Menu:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.MainMenu;
                    }
                    break;

                // Next both confirms and backs out, so OK and Return lead to the same HighScores
                // screen.
                case DataButtons.Next:
                    switch (command)
                    {
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.HighScores;
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.HighScores;
                    }
                    break;

                // Every statistic entry follows one pattern: OK opens the BigGraph screen and
                // Return keeps the current one.
                case DataButtons.Score:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.TargetsOnScreen:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.Health:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.Level:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.PointsPerSecond:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.KillCount:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.BulletsFired:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

                case DataButtons.BulletAccuracy:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.BigGraph;
                        case SelectCommands.Return:
                            return curScreen;
                    }
                    break;

            }
            // Reached for commands with no screen mapping, such as Up or Down, and for entries
            // outside the switch.
            return curScreen;
        }
        #endregion

        #region BigGraph
        /// <summary>
        /// BigGraph leaves only to the Data screen, on either OK or Return; any other command keeps
        /// curScreen.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_BigGraph(Game1.CurrentUpdateScreen curScreen, bool isDemo)
        {
            isChangeScreenAction = false;
            switch (activeButton_BigGraph)
            {
                case BigGraphButtons.Return:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.Data;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Data;
                    }
                    break;
            }
            return curScreen;
        }
        #endregion
        #endregion

        #region ResetGotoScreen
        #region Data
        /// <summary>
        /// Resets Selection to "Next"
        /// </summary>
        public static void ResetGotoScreen_Data(bool isDemo)
        {
            // Saving the old selection first keeps prevButton_Data pointing at the entry that held
            // the highlight before the reset.
            prevButton_Data = activeButton_Data;
            activeButton_Data = DataButtons.Next;
            // Next is colored active before the others so borderWord is pointed at it. The
            // non-active calls that follow never move the border, so it ends framing Next at once,
            // with no animation.
            SetWordColor_Data(DataButtons.Next, activeColor);

            SetWordColor_Data(DataButtons.Menu, nonActiveColor);
            SetWordColor_Data(DataButtons.Score, nonActiveColor);
            SetWordColor_Data(DataButtons.TargetsOnScreen, nonActiveColor);
            SetWordColor_Data(DataButtons.Health, nonActiveColor);
            SetWordColor_Data(DataButtons.Level, nonActiveColor);

            // In demo mode the right-column statistics take the not-in-full-version color,
            // matching what UpdateMenu_Data applies when the highlight leaves them.
            if (isDemo)
            {
                SetWordColor_Data(DataButtons.PointsPerSecond, nonActiveNotInFullVersion);
                SetWordColor_Data(DataButtons.KillCount, nonActiveNotInFullVersion);
                SetWordColor_Data(DataButtons.BulletsFired, nonActiveNotInFullVersion);
                SetWordColor_Data(DataButtons.BulletAccuracy, nonActiveNotInFullVersion);
            }
            else
            {
                SetWordColor_Data(DataButtons.PointsPerSecond, nonActiveColor);
                SetWordColor_Data(DataButtons.KillCount, nonActiveColor);
                SetWordColor_Data(DataButtons.BulletsFired, nonActiveColor);
                SetWordColor_Data(DataButtons.BulletAccuracy, nonActiveColor);
            }
        }
        #endregion

        #region BigGraph
        /// <summary>
        /// Resets Selection to "Return"
        /// </summary>
        public static void ResetGotoScreen_BigGraph(bool isDemo)
        {
            // Only one BigGraph entry is handled, so the reset just reapplies the active color,
            // which also makes the border frame Back.
            prevButton_BigGraph = activeButton_BigGraph;
            activeButton_BigGraph = BigGraphButtons.Return;
            SetWordColor_BigGraph(BigGraphButtons.Return, activeColor);
        }
        #endregion
        #endregion

        #region UpdateMenu
        #region Data
        /// <summary>
        /// Main update for Data
        /// </summary>
        public static void UpdateMenu_Data(bool isDemo, GameTime gameTime)
        {
            // Input is read only when no transformation is running. Otherwise this frame advances
            // the animation instead, so commands are not read until it finishes.
            if (!isTranformationAction)
            {
                command = GetSelectCommands();

                switch (command)
                {
                    case SelectCommands.None:
                        break;

                    // OK never moves the highlight. It only spawns the poofy word and raises the
                    // screen-change flag for GetNextScreen_Data.
                    case SelectCommands.OK:
                        CreatePoofyText_Data();
                        break;

                    default:
                        // Return on Next is the only non-OK command that spawns a poofy word.
                        // Return on another entry just goes on to navigation, which jumps the
                        // highlight to Next.
                        if ((command == SelectCommands.Return) && (activeButton_Data == DataButtons.Next))
                        {
                            CreatePoofyText_Data();
                        }

                        // Order matters here. The outgoing color is sampled before and after the
                        // old entry is recolored, and both samples read activeButton_Data, so
                        // these calls must stay ahead of ChangeActiveButton_Data.
                        GetInitialToNonActiveColor_Data();
                        // Menu and the left-column entries always use the normal colors; the other
                        // four statistics use the demo colors when isDemo is true.
                        if ((activeButton_Data == DataButtons.Menu) || 
                            (activeButton_Data == DataButtons.Score) ||
                            (activeButton_Data == DataButtons.TargetsOnScreen) ||
                            (activeButton_Data == DataButtons.Health) ||
                            (activeButton_Data == DataButtons.Level))
                        {
                            SetWordColor_Data(activeButton_Data, nonActiveColor);
                        }
                        else
                        {
                            if (isDemo)
                            {
                                SetWordColor_Data(activeButton_Data, nonActiveNotInFullVersion);
                            }
                            else
                            {
                                SetWordColor_Data(activeButton_Data, nonActiveColor);
                            }
                        }
                        GetFinalToNonActiveColor_Data();

                        // prevButton_Data becomes the word that UpdateTransformValues_Data fades
                        // toward its non-active color.
                        prevButton_Data = activeButton_Data;
                        activeButton_Data = ChangeActiveButton_Data(activeButton_Data, command, isDemo);

                        // The border rectangle is captured before the new entry is colored active,
                        // because applying an active color is what moves borderWord onto the new
                        // word.
                        GetInitialToActiveColorRect_Data();
                        if ((activeButton_Data == DataButtons.Menu) || 
                            (activeButton_Data == DataButtons.Score) ||
                            (activeButton_Data == DataButtons.TargetsOnScreen) ||
                            (activeButton_Data == DataButtons.Health) ||
                            (activeButton_Data == DataButtons.Level))
                        {
                            
                            SetWordColor_Data(activeButton_Data, activeColor);
                        }
                        else
                        {
                            if (isDemo)
                            {
                                SetWordColor_Data(activeButton_Data, activeNotInFullVersion);
                            }
                            else
                            {
                                SetWordColor_Data(activeButton_Data, activeColor);
                            }
                        }
                        // Compares the border before and after the move; if it changed, the
                        // transformation starts and both words are reset to their starting
                        // animation values. For example, Down from Next to Score moves the border
                        // from the next word to word_score, so the rectangles differ and the
                        // animation begins, while Left on Next only reapplies the active color to
                        // the same word.
                        GetFinalToActiveColorRect_Data();

                        break;
                }
            }

            else
            {
                UpdateTranfomationAction_Data(gameTime);
            }
        }
        #endregion

        #region BigGraph
        /// <summary>
        /// Main update for BigGraph
        /// </summary>
        public static void UpdateMenu_BigGraph(bool isDemo, GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                command = GetSelectCommands();

                // This screen has no navigation: only OK and Return act, each spawning the poofy
                // Back word, and every other command is ignored.
                switch (command)
                {
                    case SelectCommands.None:
                        break;

                    case SelectCommands.OK:
                        CreatePoofyText_BigGraph();
                        break;

                    case SelectCommands.Return:
                        CreatePoofyText_BigGraph();
                        break;
                }
            }

            else
            {
                UpdateTranfomationAction_BigGraph(gameTime);
            }
        }
        #endregion

        #endregion

        #region SetWordColors
        #region Data
        /// <summary>
        /// Reads the current color of the word behind a Data entry. It seeds the poofy text and
        /// supplies the start and end colors of a transformation. Values outside the ten listed
        /// entries yield white.
        /// </summary>
        static Color GetWordColor_Data(DataButtons button)
        {
            switch (button)
            {
                case DataButtons.Menu:
                    return dataText.menu.color;
                  
                case DataButtons.Next:
                   return dataText.next.color;
                   
                case DataButtons.Score:
                   return dataText.word_score.color;
                   
                case DataButtons.TargetsOnScreen:
                   return  dataText.word_targetsOnScreen.color;
                  
                case DataButtons.Health:
                   return  dataText.word_life.color;
                   
                case DataButtons.Level:
                    return dataText.word_level.color;
                    
                case DataButtons.PointsPerSecond:
                   return  dataText.word_scorePerSecond.color;
                   
                case DataButtons.KillCount:
                   return dataText.word_targetsKilledPerSecond.color;
                    
                case DataButtons.BulletsFired:
                   return  dataText.word_bulletsFired.color;
                  
                case DataButtons.BulletAccuracy:
                    return dataText.word_bulletAccuracy.color;
            }

            return Color.White;
        }

        /// <summary>
        /// Writes a color without the border check in SetWordColor_Data, so the in-between colors
        /// set on each animation frame cannot re-point borderWord during a transformation.
        /// </summary>
        static void SetTransformWordColor_Data(DataButtons button, Color WordColor)
        {
            switch (button)
            {
                case DataButtons.Menu:
                    dataText.menu.color = WordColor;
                    break;

                case DataButtons.Next:
                    dataText.next.color = WordColor;
                    break;

                case DataButtons.Score:
                    dataText.word_score.color = WordColor;
                    break;

                case DataButtons.TargetsOnScreen:
                    dataText.word_targetsOnScreen.color = WordColor;
                    break;

                case DataButtons.Health:
                    dataText.word_life.color = WordColor;
                    break;

                case DataButtons.Level:
                    dataText.word_level.color = WordColor;
                    break;

                case DataButtons.PointsPerSecond:
                    dataText.word_scorePerSecond.color = WordColor;
                    break;

                case DataButtons.KillCount:
                    dataText.word_targetsKilledPerSecond.color = WordColor;
                    break;

                case DataButtons.BulletsFired:
                    dataText.word_bulletsFired.color = WordColor;
                    break;

                case DataButtons.BulletAccuracy:
                    dataText.word_bulletAccuracy.color = WordColor;
                    break;
            }
        }

        /// <summary>
        /// Applies one in-between animation frame. The previous entry takes the current
        /// to-non-active color, the new entry takes the current to-active color, and the border is
        /// confined to the current rectangle. If both entries are the same word, the second call
        /// wins and it shows the to-active color.
        /// </summary>
        static void UpdateTransformValues_Data()
        {
            SetTransformWordColor_Data(prevButton_Data, GetTransToNonActiveColor());
            SetTransformWordColor_Data(activeButton_Data, GetTransToActiveColor());

            dataText.borderWord.ConfineWord(GetTransBorderRect());
            // getRows and getLength are called after ConfineWord, so the stored length follows the
            // newly confined border word.
            dataText.borderWord.getRows();
            dataText.borderWord.length = dataText.borderWord.getLength();
        }

        /// <summary>
        /// Resets both words and the border to the transformation's starting values right after
        /// StartTransformation, replacing the final colors just applied by UpdateMenu_Data so the
        /// animation begins from the old look. Because it goes through SetWordColor_Data, a
        /// starting color equal to an active color would also re-point borderWord.
        /// </summary>
        static void StartTransformValues_Data()
        {
            SetWordColor_Data(prevButton_Data, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_Data(activeButton_Data, HUDTransformations.toActiveColor.initalColor);
                        
            dataText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
        }

        /// <summary>
        /// Snaps both words and the border to their end values once UpdateTransformation has
        /// cleared isTranformationAction, so the last frame lands exactly on the final colors and
        /// rectangle rather than on the last in-between step.
        /// </summary>
        static void EndTransformValues_Data()
        {
            SetWordColor_Data(prevButton_Data, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_Data(activeButton_Data, HUDTransformations.toActiveColor.finalColor);

            dataText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Records the new entry's active color and the border's new rectangle as animation
        /// targets. It must follow the SetWordColor_Data call that moved the border; otherwise the
        /// two rectangles would match and no animation would start.
        /// </summary>
        static void GetFinalToActiveColorRect_Data()
        {
            destToActiveColor = GetWordColor_Data(activeButton_Data);
            destBorderRect = dataText.borderWord.GetBorder();

            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();
                StartTransformValues_Data();
            }
        }

        /// <summary>
        /// Records where the to-active animation starts: the new entry's color before it is
        /// highlighted, and the border rectangle still framing the old entry.
        /// </summary>
        static void GetInitialToActiveColorRect_Data()
        {
            curToActiveColor = GetWordColor_Data(activeButton_Data);
            prevBorderRect = dataText.borderWord.GetBorder();
        }

        /// <summary>
        /// Runs after the outgoing entry is recolored but before activeButton_Data changes, so it
        /// reads the outgoing entry's non-active color.
        /// </summary>
        static void GetFinalToNonActiveColor_Data()
        {
            destToNonActiveColor = GetWordColor_Data(activeButton_Data);
        }

        /// <summary>
        /// Runs before any recoloring, so it captures the outgoing entry's highlighted color as the
        /// start of its fade.
        /// </summary>
        static void GetInitialToNonActiveColor_Data()
        {
            curToNonActiveColor = GetWordColor_Data(activeButton_Data);
        }

        /// <summary>
        /// Advances the shared animation by one frame. It then finishes with the end values or
        /// applies the in-between values, depending on whether UpdateTransformation left
        /// isTranformationAction set.
        /// </summary>
        static void UpdateTranfomationAction_Data(GameTime gameTime)
        {
            UpdateTransformation(gameTime);
            if(!isTranformationAction)
            {
                EndTransformValues_Data();
            }
            else
            {
                UpdateTransformValues_Data();
            }
        }
        #endregion

        #region BigGraph
        /// <summary>
        /// Only Return maps to a word on this screen; any other value yields white.
        /// </summary>
        static Color GetWordColor_BigGraph(BigGraphButtons button)
        {
            switch (button)
            {
                case BigGraphButtons.Return:
                    return bigText.Back.color;
            }

            return Color.White;
        }

        /// <summary>
        /// Like SetTransformWordColor_Data, writes the Back color without moving the border.
        /// </summary>
        static void SetTransformWordColor_BigGraph(BigGraphButtons button, Color WordColor)
        {
            switch (button)
            {
                case BigGraphButtons.Return:
                    bigText.Back.color = WordColor;
                    break;
            }
        }

        /// <summary>
        /// Per-frame BigGraph values. When prevButton_BigGraph and activeButton_BigGraph are both
        /// Return, Back ends the frame with the to-active color because that call runs second.
        /// </summary>
        static void UpdateTransformValues_BigGraph()
        {
            SetTransformWordColor_BigGraph(prevButton_BigGraph, GetTransToNonActiveColor());
            SetTransformWordColor_BigGraph(activeButton_BigGraph, GetTransToActiveColor());

            bigText.borderWord.ConfineWord(GetTransBorderRect());
            bigText.borderWord.getRows();
            bigText.borderWord.length = bigText.borderWord.getLength();
        }

        /// <summary>
        /// Same start-of-animation reset as StartTransformValues_Data, applied to the Back word and
        /// bigText's border.
        /// </summary>
        static void StartTransformValues_BigGraph()
        {
            SetWordColor_BigGraph(prevButton_BigGraph, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_BigGraph(activeButton_BigGraph, HUDTransformations.toActiveColor.initalColor);

            bigText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
        }

        /// <summary>
        /// Final snap for the BigGraph animation, mirroring EndTransformValues_Data.
        /// </summary>
        static void EndTransformValues_BigGraph()
        {
            SetWordColor_BigGraph(prevButton_BigGraph, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_BigGraph(activeButton_BigGraph, HUDTransformations.toActiveColor.finalColor);

            bigText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Starts a BigGraph transformation only if the border rectangle differs from the one
        /// captured by GetInitialToActiveColorRect_BigGraph.
        /// </summary>
        static void GetFinalToActiveColorRect_BigGraph()
        {
            destToActiveColor = GetWordColor_BigGraph(activeButton_BigGraph);
            destBorderRect = bigText.borderWord.GetBorder();

            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();
                StartTransformValues_BigGraph();
            }
        }

        /// <summary>
        /// Captures Back's color and the current border rectangle as the starting point for the
        /// BigGraph comparison.
        /// </summary>
        static void GetInitialToActiveColorRect_BigGraph()
        {
            curToActiveColor = GetWordColor_BigGraph(activeButton_BigGraph);
            prevBorderRect = bigText.borderWord.GetBorder();
        }

        /// <summary>
        /// Reads Back, the only entry on this screen; GetInitialToNonActiveColor_BigGraph below
        /// does the same for the start of the fade.
        /// </summary>
        static void GetFinalToNonActiveColor_BigGraph()
        {
            destToNonActiveColor = GetWordColor_BigGraph(activeButton_BigGraph);
        }

        static void GetInitialToNonActiveColor_BigGraph()
        {
            curToNonActiveColor = GetWordColor_BigGraph(activeButton_BigGraph);
        }

        /// <summary>
        /// Mirrors UpdateTranfomationAction_Data for the BigGraph screen. UpdateMenu_BigGraph calls
        /// it while isTranformationAction is set.
        /// </summary>
        static void UpdateTranfomationAction_BigGraph(GameTime gameTime)
        {
            UpdateTransformation(gameTime);
            if (!isTranformationAction)
            {
                EndTransformValues_BigGraph();
            }
            else
            {
                UpdateTransformValues_BigGraph();
            }
        }
        #endregion
        #endregion

        #region Get Poofy words
        #region Data
        /// <summary>
        /// Maps a Data entry to the Words object copied into poofy text; values outside the listed
        /// entries fall back to the Next word.
        /// </summary>
        static Words GetPoofyWord_Data(DataButtons button)
        {
            switch (button)
            {
                case DataButtons.Menu:
                    return dataText.menu;

                case DataButtons.Next:
                    return dataText.next;

                case DataButtons.Score:
                    return dataText.word_score;

                case DataButtons.TargetsOnScreen:
                    return dataText.word_targetsOnScreen;

                case DataButtons.Health:
                    return dataText.word_life;

                case DataButtons.Level:
                    return dataText.word_level;

                case DataButtons.PointsPerSecond:
                    return dataText.word_scorePerSecond;

                case DataButtons.KillCount:
                    return dataText.word_targetsKilledPerSecond;

                case DataButtons.BulletsFired:
                    return dataText.word_bulletsFired;

                case DataButtons.BulletAccuracy:
                    return dataText.word_bulletAccuracy;
            }

            return dataText.next;
        }
        #endregion

        #region BigGraph
        /// <summary>
        /// Yields the Back word in every case, as BigGraph has no other entry.
        /// </summary>
        static Words GetPoofyWord_BigGraph(BigGraphButtons button)
        {
            switch (button)
            {
                case BigGraphButtons.Return:
                    return bigText.Back;
            }

            return bigText.Back;
        }
        #endregion
        #endregion

        #region Transform buttons
        #region Transition Structs
        public partial struct TransformRect
        {
            /// <summary>
            /// Starting Rectangle
            /// </summary>
            public Rectangle initalRect;

            /// <summary>
            /// Ending Rectangle;
            /// </summary>
            public Rectangle finalRect;

            /// <summary>
            /// Per-component change from initalRect to finalRect, kept as floats. A struct built
            /// without the constructor below leaves these at zero.
            /// </summary>
            float deltaRectX;
            float deltaRectY;
            float deltaRectW;
            float deltaRectH;
            
            /// <summary>
            /// Stores both rectangles and precomputes final minus initial for each component. For
            /// example, going from X=100, Width=80 to X=40, Width=120 gives deltaRectX = -60 and
            /// deltaRectW = 40.
            /// </summary>
            public TransformRect(Rectangle initalRect, Rectangle finalRect)
            {
                this.initalRect = initalRect;
                this.finalRect = finalRect;
                deltaRectX = finalRect.X - initalRect.X;
                deltaRectY = finalRect.Y - initalRect.Y;
                deltaRectW = finalRect.Width - initalRect.Width;
                deltaRectH = finalRect.Height - initalRect.Height;
            }
         }
        #endregion
        #endregion
    }
}
