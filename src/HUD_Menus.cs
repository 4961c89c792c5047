/*
 * Builds and draws the HUD menu screens: the splash, main menu, game mode, difficulty,
 * customisation, settings and pause. Each struct's SetUpMessage places its words once, as
 * percentage rectangles of Game1.textAreaRect, so it must run after that rectangle is set, and
 * again if the rectangle changes. Each struct's DrawMenuMessages draws the words in that frame's
 * sprite batch, and every menu except the splash first draws a border around borderWord and then
 * the control words. borderWord starts on the first entry of each list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// A menu entry: a full-width strip ocialRectMax percent tall at heightPecent percent down
        /// the text area, with the word centred in it.
        /// </summary>
        static Words SetMenuWord(string message, int heightPecent, int charsAcross)
        {
            // Spans the whole width at the given height, so an entry's horizontal placement
            // depends only on its own width inside this strip.
            Rectangle wordArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, heightPecent, 100, ocialRectMax);
            // The letter size comes from how many letters fit across the text area's width, so
            // entries scale with the text area and not with the length of the message.
            return new Words(message, FontClass.getSize(charsAcross, Game1.textAreaRect.Width), wordArea, Color.White);
        }

        /// <summary>Entry letters: this many fit across the text area.</summary>
        const int MENU_CHARS = 24;
        /// <summary>
        /// Fewer letters fit across than with MENU_CHARS, so headings come out larger than entries.
        /// </summary>
        const int TITLE_CHARS = 16;

        #region struct SplashMessages
        /// <summary>
        /// The only screen without a border or control words; it only shows the title and the
        /// prompt.
        /// </summary>
        public struct SplashMessages
        {
            public Words title;
            public Words pressStart;

            public void SetUpMessage()
            {
                // Twelve letters across makes the title larger than any heading, and it is the
                // only word recoloured at set-up.
                title = SetMenuWord("Happy Pong", 25, 12);
                title.ChangeColor(activeColor);
                pressStart = SetMenuWord("Press Enter or A", 65, MENU_CHARS);
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch)
            {
                FontClass.DrawWord(spriteBatch, title);
                FontClass.DrawWord(spriteBatch, pressStart);
            }
        }
        #endregion

        #region struct MainMenuMessages
        /// <summary>Buy takes its place in the list only in the trial.</summary>
        public struct MainMenuMessages
        {
            public Words play;
            public Words highScores;
            public Words setting;
            public Words buy;
            public Words quit;
            /// <summary>
            /// Holds the entry the border is drawn around.
            /// </summary>
            public Words borderWord;

            public void SetUpMessage()
            {
                // The entries are 12 percent apart, from 20 to 68; the other menus reuse these
                // heights.
                play = SetMenuWord("Play", 20, MENU_CHARS);
                highScores = SetMenuWord("High Scores", 32, MENU_CHARS);
                setting = SetMenuWord("Settings", 44, MENU_CHARS);
                // Buy is laid out even outside the trial, so Quit keeps its 68 percent slot and a
                // gap is left at 56 when Buy isn't drawn.
                buy = SetMenuWord("Buy", 56, MENU_CHARS);
                quit = SetMenuWord("Quit", 68, MENU_CHARS);
                // The border starts on the first entry.
                borderWord = play;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                // The border goes down before the words, so the words draw over it.
                DrawBorder(spriteBatch, borderWord, true, false);
                // The main menu passes false as the third flag, where the other menus pass true.
                DrawControlWords(spriteBatch, true, false, false, true, false, false, false, false, false, false);
                FontClass.DrawWord(spriteBatch, play);
                FontClass.DrawWord(spriteBatch, highScores);
                FontClass.DrawWord(spriteBatch, setting);
                // Only the drawing depends on isDemo; the layout is the same either way.
                if (isDemo)
                    FontClass.DrawWord(spriteBatch, buy);
                FontClass.DrawWord(spriteBatch, quit);
            }
        }
        #endregion

        #region struct GameModeMessages
        /// <summary>
        /// A heading at 2 percent, then five entries at the main menu's heights from 20 to 68
        /// percent.
        /// </summary>
        public struct GameModeMessages
        {
            public Words heading;
            public Words classic;
            public Words Ballzooka;
            public Words WeponizerExtreme;
            public Words credits;
            public Words suprize;
            public Words borderWord;

            public void SetUpMessage()
            {
                heading = SetMenuWord("Game Mode", 2, TITLE_CHARS);
                classic = SetMenuWord("Classic Pong", 20, MENU_CHARS);
                Ballzooka = SetMenuWord("Ballzooka", 32, MENU_CHARS);
                WeponizerExtreme = SetMenuWord("Weponizer Extreme", 44, MENU_CHARS);
                credits = SetMenuWord("Credits Dev-Blaster", 56, MENU_CHARS);
                suprize = SetMenuWord("Suprize Me", 68, MENU_CHARS);
                // The border starts on Classic Pong and not on the heading.
                borderWord = classic;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                DrawControlWords(spriteBatch, true, false, true, true, false, false, false, false, false, false);
                FontClass.DrawWord(spriteBatch, heading);
                FontClass.DrawWord(spriteBatch, classic);
                FontClass.DrawWord(spriteBatch, Ballzooka);
                FontClass.DrawWord(spriteBatch, WeponizerExtreme);
                FontClass.DrawWord(spriteBatch, credits);
                FontClass.DrawWord(spriteBatch, suprize);
            }
        }
        #endregion

        #region struct DifficultyMessages
        /// <summary>
        /// Has the same layout as the game mode screen: a heading, then five entries at 20 to 68
        /// percent.
        /// </summary>
        public struct DifficultyMessages
        {
            public Words heading;
            public Words d1;
            public Words d2;
            public Words d3;
            public Words c4;
            public Words suprize;
            public Words borderWord;

            public void SetUpMessage()
            {
                heading = SetMenuWord("Difficulty", 2, TITLE_CHARS);
                d1 = SetMenuWord("Newbie", 20, MENU_CHARS);
                d2 = SetMenuWord("Come At Me Brochacho", 32, MENU_CHARS);
                d3 = SetMenuWord("CEO of Bosstown", 44, MENU_CHARS);
                c4 = SetMenuWord("Get Ready To Die", 56, MENU_CHARS);
                suprize = SetMenuWord("Surprize", 68, MENU_CHARS);
                // The border starts on the first difficulty, under the heading.
                borderWord = d1;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                DrawControlWords(spriteBatch, true, false, true, true, false, false, false, false, false, false);
                FontClass.DrawWord(spriteBatch, heading);
                FontClass.DrawWord(spriteBatch, d1);
                FontClass.DrawWord(spriteBatch, d2);
                FontClass.DrawWord(spriteBatch, d3);
                FontClass.DrawWord(spriteBatch, c4);
                FontClass.DrawWord(spriteBatch, suprize);
            }
        }
        #endregion

        #region struct CustomazationMessages
        /// <summary>
        /// The ten screen effects and the music of the next game, each with its value beside it.
        /// </summary>
        public struct CustomazationMessages
        {
            /// <summary>
            /// The member names are drawn as the Music row's value through ToString, so renaming a
            /// member changes the text on screen.
            /// </summary>
            public enum MusicType
            {
                Intense,
                Relaxing,
                Pumpin
            }

            /// <summary>Rows are this many percent of the text area apart.</summary>
            const int ROW_HEIGHT = 7;
            /// <summary>
            /// Forty letters across gives smaller letters than the other menus, so twelve rows fit.
            /// </summary>
            const int ROW_CHARS = 40;

            public Words warping;
            public Words scrolling;
            public Words technoColor;
            public Words hallusinate;
            public Words flipping;
            public Words liquify;
            public Words earthquake;
            public Words barcode;
            public Words volcano;
            public Words fullThrotel;
            public Words music;
            public Words startGame;
            public Words borderWord;
            /// <summary>
            /// One word shared by every row's value; DrawRow rewrites its message, colour and
            /// position before each draw.
            /// </summary>
            Words valueWord;

            /// <summary>
            /// Fields left unset are false, so each effect shows Off until something sets it.
            /// </summary>
            public bool isWarping;
            public bool isScolling;
            public bool isEarthquake;
            public bool isHallusanation;
            public bool isFlipping;
            public bool isliquify;
            public bool istechnoColor;
            public bool isbarcode;
            public bool isvolcano;
            public bool isfullThrotel;
            /// <summary>
            /// Left unset, this is Intense, the first member.
            /// </summary>
            public MusicType musicType;
            public bool ISDEMO;

            public void SetUpMessage(bool isDemo)
            {
                // Saved here for later reads; this method lays out the same rows whether or not it
                // is the trial.
                ISDEMO = isDemo;
                // Rows follow the order Up and Down walk through them.
                warping = SetRowWord("Warping", 0);
                scrolling = SetRowWord("Scrolling", 1);
                technoColor = SetRowWord("Techno Color", 2);
                hallusinate = SetRowWord("Hallusinate", 3);
                flipping = SetRowWord("Flipping", 4);
                liquify = SetRowWord("Liquify", 5);
                earthquake = SetRowWord("Earthquake", 6);
                barcode = SetRowWord("Barcode", 7);
                volcano = SetRowWord("Volcano", 8);
                fullThrotel = SetRowWord("Full Throtel", 9);
                music = SetRowWord("Music", 10);
                startGame = SetRowWord("Start Game", 11);
                // Row 0 gives valueWord a size and area; DrawRow moves it to each row's height
                // before drawing.
                valueWord = SetRowWord("Off", 0);
                borderWord = warping;
            }

            static Words SetRowWord(string message, int row)
            {
                // The area starts 15 percent across and is 40 percent wide and ROW_HEIGHT tall, at
                // 3 + row × 7 percent down. Row 0 sits at 3 percent and row 11, Start Game, at 80
                // to 87 percent.
                Rectangle rowArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 15, 3 + row * ROW_HEIGHT, 40, ROW_HEIGHT);
                Words word = new Words(message, FontClass.getSize(ROW_CHARS, Game1.textAreaRect.Width), rowArea, Color.White);
                // Realigns the word inside the row area after the constructor has placed it.
                word.LeftCenterAllighnWord(rowArea);
                return word;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                DrawControlWords(spriteBatch, true, false, true, true, false, false, false, false, false, false);
                // The ten effect rows follow the same order as in SetUpMessage, each showing On or
                // Off.
                DrawRow(spriteBatch, warping, isWarping ? "On" : "Off");
                DrawRow(spriteBatch, scrolling, isScolling ? "On" : "Off");
                DrawRow(spriteBatch, technoColor, istechnoColor ? "On" : "Off");
                DrawRow(spriteBatch, hallusinate, isHallusanation ? "On" : "Off");
                DrawRow(spriteBatch, flipping, isFlipping ? "On" : "Off");
                DrawRow(spriteBatch, liquify, isliquify ? "On" : "Off");
                DrawRow(spriteBatch, earthquake, isEarthquake ? "On" : "Off");
                DrawRow(spriteBatch, barcode, isbarcode ? "On" : "Off");
                DrawRow(spriteBatch, volcano, isvolcano ? "On" : "Off");
                DrawRow(spriteBatch, fullThrotel, isfullThrotel ? "On" : "Off");
                // Music shows the enum name, where the effect rows show On or Off.
                DrawRow(spriteBatch, music, musicType.ToString());
                // Start Game has no value, so it is drawn on its own.
                FontClass.DrawWord(spriteBatch, startGame);
            }

            /// <summary>The entry, then its value in the same colour at 60 percent across.</summary>
            void DrawRow(SpriteBatch spriteBatch, Words word, string value)
            {
                // The entry is drawn first, then valueWord is reused for its value.
                FontClass.DrawWord(spriteBatch, word);
                valueWord.ChangeMessage(value);
                // Copying the entry's colour makes the value take whatever colour the entry has,
                // highlighted or not.
                valueWord.color = word.color;
                // The value starts 60 percent across the text area, whatever the entry's length.
                // With the area at x 100 and 1000 wide, it starts at x 700. Y is copied from the
                // entry so the two line up.
                valueWord.position = new Vector2(Game1.textAreaRect.X + Game1.textAreaRect.Width * 0.6f, word.position.Y);
                FontClass.DrawWord(spriteBatch, valueWord);
            }
        }
        #endregion

        #region struct SettingsMessages
        /// <summary>
        /// A heading and four entries at 20 to 56 percent; nothing is at 68.
        /// </summary>
        public struct SettingsMessages
        {
            public Words heading;
            public Words howToPlay;
            public Words options;
            public Words controls;
            public Words credits;
            public Words borderWord;

            public void SetUpMessage()
            {
                heading = SetMenuWord("Settings", 2, TITLE_CHARS);
                howToPlay = SetMenuWord("How To Play", 20, MENU_CHARS);
                options = SetMenuWord("Options", 32, MENU_CHARS);
                controls = SetMenuWord("Controls", 44, MENU_CHARS);
                credits = SetMenuWord("Credits", 56, MENU_CHARS);
                borderWord = howToPlay;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isPlayingGame)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                // isPlayingGame is passed as the sixth flag, so the control words depend on
                // whether the screen was opened during a game.
                DrawControlWords(spriteBatch, true, false, true, true, false, isPlayingGame, false, false, false, false);
                FontClass.DrawWord(spriteBatch, heading);
                FontClass.DrawWord(spriteBatch, howToPlay);
                FontClass.DrawWord(spriteBatch, options);
                FontClass.DrawWord(spriteBatch, controls);
                FontClass.DrawWord(spriteBatch, credits);
            }
        }
        #endregion

        #region struct PauseMessages
        /// <summary>
        /// While a Restart or End Game warning button is active, its question and the shared
        /// Yes / No pair show under the list.
        /// </summary>
        public struct PauseMessages
        {
            public Words heading;
            public Words resume;
            public Words restart;
            public Words settings;
            public Words endgame;
            public Words restartWarning;
            public Words endgameWarning;
            public Words warningYes;
            public Words warningNo;
            public Words borderWord;

            public void SetUpMessage()
            {
                heading = SetMenuWord("Paused", 2, TITLE_CHARS);
                // The list starts at 16 percent, four higher than the other menus, leaving 66 and
                // 78 percent free for a warning and its Yes and No.
                resume = SetMenuWord("Resume", 16, MENU_CHARS);
                restart = SetMenuWord("Restart", 28, MENU_CHARS);
                settings = SetMenuWord("Settings", 40, MENU_CHARS);
                endgame = SetMenuWord("End Game", 52, MENU_CHARS);
                // Both questions share the 66 percent strip; only one is drawn at a time.
                restartWarning = SetMenuWord("Restart this game?", 66, MENU_CHARS);
                endgameWarning = SetMenuWord("End this game?", 66, MENU_CHARS);
                // Yes spans 25 to 45 percent and No 55 to 75 percent across, the same distance
                // either side of the centre.
                Rectangle yesArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 25, 78, 20, ocialRectMax);
                Rectangle noArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 55, 78, 20, ocialRectMax);
                warningYes = new Words("Yes", FontClass.getSize(MENU_CHARS, Game1.textAreaRect.Width), yesArea, Color.White);
                warningNo = new Words("No", FontClass.getSize(MENU_CHARS, Game1.textAreaRect.Width), noArea, Color.White);
                borderWord = resume;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch)
            {
                // Both buttons of a warning count, so the warning stays up while either OK or
                // Cancel is selected.
                bool isRestartWarning = activeButton_Pause == PauseButtons.RestartWarning_OK || activeButton_Pause == PauseButtons.RestartWarning_Cancle;
                bool isEndGameWarning = activeButton_Pause == PauseButtons.EndGameWarning_OK || activeButton_Pause == PauseButtons.EndGameWarning_Cancle;

                DrawBorder(spriteBatch, borderWord, true, false);
                // The second and ninth flags are true only while a warning shows.
                DrawControlWords(spriteBatch, true, isRestartWarning || isEndGameWarning, true, true, false, false, false, false,
                    isRestartWarning || isEndGameWarning, false);
                FontClass.DrawWord(spriteBatch, heading);
                FontClass.DrawWord(spriteBatch, resume);
                FontClass.DrawWord(spriteBatch, restart);
                FontClass.DrawWord(spriteBatch, settings);
                FontClass.DrawWord(spriteBatch, endgame);
                if (isRestartWarning || isEndGameWarning)
                {
                    // When a warning shows, the chosen question is restart's if one of its buttons
                    // is active and End Game's otherwise; the Yes and No pair is shared.
                    FontClass.DrawWord(spriteBatch, isRestartWarning ? restartWarning : endgameWarning);
                    FontClass.DrawWord(spriteBatch, warningYes);
                    FontClass.DrawWord(spriteBatch, warningNo);
                }
            }
        }
        #endregion
    }
}
