/*
 * Builds and draws the text shown on three menu screens: a purchase notice, the high score and
 * statistics pages, and the paged About screen, and declares the button enums the menus switch on.
 * Each nested struct keeps its own Words objects and static helpers that size text with FontClass
 * and place it inside Game1.textAreaRect. Every struct reads and changes shared static HUD state,
 * such as activeButton_HighScore, activeButton_About, isNavHidden and the nav rectangles. A
 * struct's SetUpMessage must run once before its DrawMenuMessages, which then runs every frame and
 * picks its text from the current active button and the flags passed in.
 */
namespace HappyPong
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using HappyPong.Sprites;
    using HappyPong.PelteRex;
    using HappyPong.PelteRex.UI;
    #endregion

    public static partial class HUD
    {


        #region struct BuyMessages
        /// <summary>
        /// Holds two fixed blocks of text: the NoBuy lines explaining why buying is not possible,
        /// and the Buy lines explaining what happens after a purchase, plus a shared OK word. The
        /// Words fields are only filled by SetUpMessage.
        /// </summary>
        public struct BuyMessages
        {
            public Words dNoBuy;
            public Words ddNoBuy;
            public Words dddNoBuy;
            public Words ddddNoBuy;
            public Words OK;

            public Words dBuy;
            public Words ddBuy;
            public Words dddBuy;
            public Words ddddBuy;
            public Words dddddBuy;

            public void SetUpMessage()
            {
                // The second argument is the vertical position given to SetSceenWord, so the rows
                // stack downward in the order of HUDpoofyTextCount, 20, 30, Option_2of4 and 50,
                // with OK lower at 70.
                dNoBuy = SetSceenWord("You must be signed into", HUDpoofyTextCount);
                ddNoBuy = SetSceenWord("XBOX  live AND your ", 20);
                dddNoBuy = SetSceenWord("privileges must allow", 30);
                ddddNoBuy = SetSceenWord("you to buy this game.", Option_2of4);
                OK = SetSceenWord("OK", 70);
                // OK is recoloured here and not in SetSceenWord, so it is the only word in this
                // struct drawn in activeColor.
                OK.ChangeColor(activeColor);

                // The Buy block reuses the NoBuy row positions and adds a fifth row at 50; only
                // one block is drawn at a time, so the shared rows never overlap on screen.
                dBuy = SetSceenWord("WHEN PURCHASED,", HUDpoofyTextCount);
                ddBuy = SetSceenWord("full-featured Happy Pong", 20);
                dddBuy = SetSceenWord("will run the next time you", 30);
                ddddBuy = SetSceenWord("start the game from your", Option_2of4);
                dddddBuy = SetSceenWord("XBOX 360 Home Dashboard,", 50);
            }


            /// <summary>
            /// Draws the control words, the border and OK in both cases, then isNoBuy picks the
            /// block: true draws the four NoBuy lines, false draws the five Buy lines.
            /// </summary>
            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isNoBuy)
            {
                // Only the first flag passed to DrawControlWords is set here; the same call in
                // HighScoreMessages passes a longer mix of true and false.
                DrawControlWords(spriteBatch, true, false,false,false, false, false, false, false, false, false);
                // The border is drawn before the OK text so that, in the same SpriteBatch, the
                // word lands on top of it.
                DrawBorder(spriteBatch, OK, true, false);
                DrawSceenWord(OK, spriteBatch);
                if (!isNoBuy)
                {
                    DrawSceenWord(dBuy, spriteBatch);
                    DrawSceenWord(ddBuy, spriteBatch);
                    DrawSceenWord(dddBuy, spriteBatch);
                    DrawSceenWord(ddddBuy, spriteBatch);
                    DrawSceenWord(dddddBuy, spriteBatch);
                }
                else
                {
                    DrawSceenWord(dNoBuy, spriteBatch);
                    DrawSceenWord(ddNoBuy, spriteBatch);
                    DrawSceenWord(dddNoBuy, spriteBatch);
                    DrawSceenWord(ddddNoBuy, spriteBatch);
                }
            }
            /// <summary>
            /// Sizes text with FontClass.getSize at size 27 scaled to the text area width, places
            /// it in a band across the full width (x 0, width 100) at heightPecent with height
            /// ocialRectMax, then centres the word in that band.
            /// </summary>
            static Words SetSceenWord(string message, int heightPecent)
            {
                Point wordSize = FontClass.getSize(27, Game1.textAreaRect.Width);
                Rectangle wordArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, heightPecent	, 100, ocialRectMax);
                Words newWord = new Words(message,wordSize, wordArea);
                newWord.CenterWord(wordArea);
                return newWord;
            }
            /// <summary>
            /// Forwards to FontClass.DrawWord with the arguments in the order that helper takes.
            /// </summary>
            static void DrawSceenWord(Words word, SpriteBatch spriteBatch)
            {
                FontClass.DrawWord(spriteBatch, word);
            }
        }
        #endregion

        #region struct HighScoreMessages
        /// <summary>
        /// Holds the titles for the five high score pages and five statistics pages, the lock text
        /// shown in demo mode, and the labels for the side navigation. Its flags choose which of
        /// these DrawMenuMessages shows each frame.
        /// </summary>
        public struct HighScoreMessages
        {
            public const string h_classicName = "Classic Pong High Scores";
            public const string h_BallOnlyName = "Ballzooka High Scores";
            public const string h_BulletOnlyName = "Weponizer Extreme High Scores";
            public const string h_CreditsName = "Credits Dev-Blaster High Scores";
            public const string h_AllTimesName = "All Time High Scores";

            public const string s_classicName = "Classic Pong Statistics";
            public const string s_BallOnlyName = "Ballzooka Statistics";
            public const string s_BulletOnlyName = "Weponizer Extreme Statistics";
            public const string s_CreditsName = "Credits Dev-Blaster Statistics";
            public const string s_AllTimesName = "All Time Statistics";

            /// <summary>
            /// When true, DrawMenuMessages shows the an, all and gm labels in place of the per-page
            /// left and right arrows. SetUpMessage resets it to false.
            /// </summary>
            public bool isFromData;
            /// <summary>
            /// Only read while isFromData is set and the active page is not an All Time page; if it
            /// is true the all label is shown and the left and right controls stay on.
            /// </summary>
            public bool isAllTime;
            public bool isHighScore;
            
            public Words h_classic;
            public Words h_WeponizerExtreme;
            public Words h_Ballzooka;
            public Words h_credits;
            public Words h_allTime;
            public Words s_classic;
            public Words s_WeponizerExtreme;
            public Words s_Ballzooka;
            public Words s_credits;
            public Words s_allTime;
            public Words borderWord;

			public const string s_DemoName            = "Buy the full game";
			public const string ss_DemoName           = "To View These Statistics";

			public const string h_DemoName            = "Buy the full game";
			public const string hh_DemoName           = "To View These High Scores";

            public Words s_Demo;
            public Words ss_Demo;
            public Words h_Demo;
            public Words hh_Demo;
            /// <summary>
            /// isNavUp and isNavDown are only set as an opposite pair, by SetUpMessage and the two
            /// SetNav methods, and are passed on to DrawControlWords.
            /// </summary>
            public bool isNavUp;
            public bool isNavDown;

            /// <summary>
            /// Stored by SetUpMessage; DrawMenuMessages chooses between the lock and the lists from
            /// its own isDemo argument.
            /// </summary>
            public bool ISDEMO;
            public Words an;
            public Words all;
            public Words gm;
            public Words leftArrow;
            public Words rightArrow;

            public void SetUpMessage(bool isDemo)
            {
                // Each nav label is first made at a placeholder area at the top of the text area,
                // then moved. all and leftArrow are left-aligned in a box just right of
                // rect_nav_left and one box height above it.
                all = new Words("View All Time", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10));
                all.LeftCenterAllighnWord(new Rectangle(rect_nav_left.X + rect_nav_left.Width,rect_nav_left.Y-rect_nav_left.Height,rect_nav_left.Width,rect_nav_left.Height));

                // gm, rightArrow and an are right-aligned in a box the size of rect_nav_Right,
                // placed one box height above it.
                gm = new Words("View Game Mode", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10));
                gm.RightCenterAllignWord(new Rectangle(rect_nav_Right.X, rect_nav_Right.Y-rect_nav_Right.Height, rect_nav_Right.Width, rect_nav_Right.Height));
                
                rightArrow = new Words("View Analytics", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10));
                rightArrow.RightCenterAllignWord(new Rectangle(rect_nav_Right.X, rect_nav_Right.Y-rect_nav_Right.Height, rect_nav_Right.Width, rect_nav_Right.Height));

                leftArrow = new Words("View Analytics  ", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10));
                leftArrow.LeftCenterAllighnWord(new Rectangle(rect_nav_left.X + rect_nav_left.Width, rect_nav_left.Y-rect_nav_left.Height, rect_nav_left.Width, rect_nav_left.Height));

                an = new Words("View Analytics", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10));
                an.RightCenterAllignWord(new Rectangle(rect_nav_Right.X, rect_nav_Right.Y-rect_nav_Right.Height, rect_nav_Right.Width, rect_nav_Right.Height));
				
                // Starts outside the data view, with the nav flags set the same way as
                // SetNavToStatistics.
                isFromData = false;
                isNavUp = true;
                isNavDown = false;
                ISDEMO = isDemo;
                // All ten titles sit at height 0, the top of the text area; only one is drawn per
                // frame, chosen by the switch in DrawMenuMessages.
                h_classic = SetSceenWord(h_classicName, 0);
                h_Ballzooka = SetSceenWord(h_BallOnlyName, 0);
                h_WeponizerExtreme = SetSceenWord(h_BulletOnlyName, 0);
                h_credits = SetSceenWord(h_CreditsName, 0);
                h_allTime = SetSceenWord(h_AllTimesName, 0);
                s_classic = SetSceenWord(s_classicName, 0);
                s_Ballzooka = SetSceenWord(s_BallOnlyName, 0);
                s_WeponizerExtreme = SetSceenWord(s_BulletOnlyName, 0);
                s_credits = SetSceenWord(s_CreditsName, 0);
                s_allTime = SetSceenWord(s_AllTimesName, 0);
                // The lock messages use two rows, Option_2of4 and 50, so each pair reads as two
                // lines over the lock picture.
                h_Demo = SetSceenWord(h_DemoName, Option_2of4);
                hh_Demo = SetSceenWord(hh_DemoName, 50);
                s_Demo = SetSceenWord(s_DemoName, Option_2of4);
                ss_Demo = SetSceenWord(ss_DemoName, 50);
            }
            /// <summary>
            /// Uses a larger size, 33, than the BuyMessages helper, and does not call CenterWord,
            /// so the word keeps the placement the Words constructor gives it.
            /// </summary>
            static Words SetSceenWord(string message, int heightPecent)
            {
                Point wordSize = FontClass.getSize(33, Game1.textAreaRect.Width);
                return new Words(message, wordSize, Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, heightPecent, 100, ocialRectMax));
            }

            /// <summary>
            /// Runs in this order: the data-view labels, the border, the nav flags worked out from
            /// the active page, the control words, then the title and contents of the active page.
            /// </summary>
            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                bool drawLeft = true;
                bool drawRight = true;


                // In the data view the left and right controls only stay on for a game-mode page
                // while isAllTime is true. For example, on HighScore_Classic with isAllTime false,
                // an is drawn and drawLeft and drawRight both become false.
                if (isFromData)
                {
                    if (activeButton_HighScore != HighScoreButtons.HighScore_AllTime && activeButton_HighScore != HighScoreButtons.Statistics_AllTime)
                    {
                        if (!isNavHidden)
                            FontClass.DrawWord(spriteBatch, an);
                        if (isAllTime)
                        {
                            if (!isNavHidden)
                                FontClass.DrawWord(spriteBatch, all);
                        }
                        else
                        {
                            drawLeft = false;
                            drawRight = false;
                        }
                    }
                    else
                    {
                        // All Time pages show gm in place of an, and always turn both side
                        // controls off.
                        if (!isNavHidden)
                            FontClass.DrawWord(spriteBatch, gm);
                        drawLeft = false;
                        drawRight = false;
                    }
                }
                DrawBorder(spriteBatch, borderWord, true, false);
                // The five Statistics_ values select the statistics nav state and every other
                // value selects the high score state. This runs each frame, so isNavUp and
                // isNavDown always match the page being drawn.
                if (activeButton_HighScore == HighScoreButtons.Statistics_AllTime || activeButton_HighScore == HighScoreButtons.Statistics_Balls || activeButton_HighScore == HighScoreButtons.Statistics_Bullets || activeButton_HighScore == HighScoreButtons.Statistics_Classic || activeButton_HighScore == HighScoreButtons.Statistics_Dev)
                {
                    SetNavToStatistics();
                }
                else
                {
                    SetNavToHighScores();
                }
                DrawControlWords(spriteBatch, true, drawLeft, true,true, true, false, isNavUp, isNavDown, drawRight,true);
                #region play
                // Each case draws its title, its side arrows when not in the data view, and its
                // saved list from FileSaveTutorial. The third argument to DrawHighScoreWords is
                // true for score lists and false for statistics lists. In demo mode the lock
                // replaces the arrows and the list on every page except the two Classic pages,
                // which never check isDemo.
                switch (activeButton_HighScore)
                {
                    case HighScoreButtons.HighScore_AllTime:
                        FontClass.DrawWord(spriteBatch, h_allTime);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Credit Stats", "Classic Scores");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.highScoreWords_allTime, true);
                        }
                        else
                        {
                            DrawLockHighScores(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.Statistics_AllTime:
                        FontClass.DrawWord(spriteBatch, s_allTime);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Credit. Scores", "Classic Stats");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.statDataList_allTime, false);
                        }
                        else
                        {
                            DrawLockStatistics(spriteBatch);
                        }
                        break;
                    // The Classic cases have no isDemo branch, so their lists are drawn even in
                    // demo mode, which makes Classic the only mode whose scores are visible there.
                    case HighScoreButtons.HighScore_Classic:
                        if(!isFromData)
                            DrawLeftRightArrows(spriteBatch, "All Time Scores", "Ball. Scores");
                        FontClass.DrawWord(spriteBatch, h_classic);
                        Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.highScoreWords_classic, true);
                        break;
                    case HighScoreButtons.Statistics_Classic:
                         if (!isFromData)
                            DrawLeftRightArrows(spriteBatch, "All Time Stats", "Ball. Stats");
                        FontClass.DrawWord(spriteBatch, s_classic);
                        Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.statDataList_classic, false);
                        break;
                    case HighScoreButtons.HighScore_Balls:
                        FontClass.DrawWord(spriteBatch, h_Ballzooka);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Classic Scores", "Weapon. Scores");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.highScoreWords_balls, true);
                        }
                        else
                        {
                            DrawLockHighScores(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.Statistics_Balls:
                        FontClass.DrawWord(spriteBatch, s_Ballzooka);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Classic Stats", "Weapon. Stats");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.statDataList_balls, false);
                        }
                        else
                        {
                            DrawLockStatistics(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.HighScore_Bullets:
                        FontClass.DrawWord(spriteBatch, h_WeponizerExtreme);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Ball. Scores", "Credit. Scores");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.highScoreWords_bullets, true);
                        }
                        else
                        {
                            DrawLockHighScores(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.Statistics_Bullets:
                        FontClass.DrawWord(spriteBatch, s_WeponizerExtreme);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Ball. Stats", "Credit. Stats");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.statDataList_bullets, false);
                        }
                        else
                        {
                            DrawLockStatistics(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.HighScore_Dev:
                        FontClass.DrawWord(spriteBatch, h_credits);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Weapon. Scores", "All Time Stats");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.highScoreWords_dev, true);
                        }
                        else
                        {
                            DrawLockHighScores(spriteBatch);
                        }
                        break;
                    case HighScoreButtons.Statistics_Dev:
                        FontClass.DrawWord(spriteBatch, s_credits);
                        if (!isDemo)
                        {
                            if (!isFromData)
                                DrawLeftRightArrows(spriteBatch, "Weapon. Stats", "All Time Scores");
                            Game1.highScoreFiles.DrawHighScoreWords(spriteBatch, FileSaveTutorial.statDataList_dev, false);
                        }
                        else
                        {
                            DrawLockStatistics(spriteBatch);
                        }
                        break;
                }
                #endregion
            }
            /// <summary>
            /// Does nothing while isNavHidden is set. Otherwise it rewrites both arrow texts every
            /// call, so Classic scores shows "View All Time Scores" on the left and "View Ball.
            /// Scores" on the right.
            /// </summary>
            void DrawLeftRightArrows(SpriteBatch spriteBatch, string leftMessage, string rightMessage)
            {
                if (!isNavHidden)
                {
                    leftArrow.ChangeMessage("View " + leftMessage);
                    FontClass.DrawWord(spriteBatch, leftArrow);

                    rightArrow.ChangeMessage("View " + rightMessage);
                    // rightArrow is aligned again after its text changes, using a box one
                    // rect_nav_Right width further left than in SetUpMessage. leftArrow is not
                    // aligned again and keeps its SetUpMessage placement.
                    rightArrow.RightCenterAllignWord(new Rectangle(rect_nav_Right.X - rect_nav_Right.Width, rect_nav_Right.Y-rect_nav_Right.Height, rect_nav_Right.Width, rect_nav_Right.Height));
                    FontClass.DrawWord(spriteBatch, rightArrow);
                }
            }
            void DrawSceenWord(Words word, SpriteBatch spriteBatch)
            {
                FontClass.DrawWord(spriteBatch, word);
            }
            /// <summary>
            /// Draws the lock picture in the area CalculateRectangleLocation gives for 25, 25, 50,
            /// 50 inside the text area, then the two lines asking the player to buy to see high
            /// scores.
            /// </summary>
            void DrawLockHighScores(SpriteBatch spriteBatch)
            {
                DrawLock(spriteBatch, Game1.CalculateRectangleLocation(Game1.textAreaRect, 25, 25, 50, 50));
                FontClass.DrawWord(spriteBatch, h_Demo);
                FontClass.DrawWord(spriteBatch, hh_Demo);
            }
            /// <summary>
            /// Same lock area as DrawLockHighScores, but with the wording for statistics.
            /// </summary>
            void DrawLockStatistics(SpriteBatch spriteBatch)
            {
                DrawLock(spriteBatch, Game1.CalculateRectangleLocation(Game1.textAreaRect, 25, 25, 50, 50));
                FontClass.DrawWord(spriteBatch, s_Demo);
                FontClass.DrawWord(spriteBatch, ss_Demo);
            }
            /// <summary>
            /// Used when a Statistics_ page is active; DrawMenuMessages calls it every frame, so a
            /// value set from outside only lasts until the next draw.
            /// </summary>
            public void SetNavToStatistics()
            {
                isNavUp = true;
                isNavDown = false;
            }
            /// <summary>
            /// The opposite state, used for every HighScore_ page.
            /// </summary>
            public void SetNavToHighScores()
            {
                isNavUp = false;
                isNavDown = true;
            }
        }
        #endregion

        #region struct AboutMessages
        public partial struct AboutMessages
        {

            /// <summary>
            /// Draws the border and control words, then every Words in the list for the active
            /// page, then the page number. Page4 calls DrawControlWords with its own list of flags,
            /// in which isYGame moves to a later position.
            /// </summary>
            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isYGame)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                if (activeButton_About != AboutButtons.Page4)
                {
                    DrawControlWords(spriteBatch, true, true, true, true, true, isYGame, false, false, true,true);
                }
                else
                {

                    DrawControlWords(spriteBatch, true, true, true, true, false, true, isYGame, false, false, true,true);
                }
                // Each case draws its whole list in index order; an empty list draws nothing
                // except the page number.
                switch (activeButton_About)
                {
                    case AboutButtons.Page1:
                        for (int i = 0; i < Page1List.Count;i++)
                        {
                            FontClass.DrawWord(spriteBatch, Page1List[i]);
                        }
                        DrawPage(1, spriteBatch);
                        break;
                    case AboutButtons.Page2:
                        for (int i = 0; i < Page2List.Count; i++)
                        {
                            FontClass.DrawWord(spriteBatch, Page2List[i]);
                        }
                        DrawPage(2, spriteBatch);
                       break;
                    case AboutButtons.Page3:
                        for (int i = 0; i < Page3List.Count; i++)
                        {
                            FontClass.DrawWord(spriteBatch, Page3List[i]);
                        }
                        DrawPage(3, spriteBatch);
                        break;
                    case AboutButtons.Page4:
                        for (int i = 0; i < Page4List.Count; i++)
                        {
                            FontClass.DrawWord(spriteBatch, Page4List[i]);
                        }
                        DrawPage(4, spriteBatch);
                        break;
                }
            }
            static void DrawSceenWord(Words word, SpriteBatch spriteBatch)
            {
                FontClass.DrawWord(spriteBatch, word);
            }

            /// <summary>
            /// Rebuilds the page label on every call from pagePrefix, the number and pageSuffix;
            /// for example page 3 gives pagePrefix + "3" + pageSuffix.
            /// </summary>
            public void DrawPage(int page, SpriteBatch spriteBatch)
            {
                pageWord.ChangeMessage(pagePrefix + page.ToString() + pageSuffix);
                DrawSceenWord(pageWord, spriteBatch);
            }
        }
        #endregion
       
        #region enum


        /// <summary>
        /// Menu input reduced to one command; None stands for no command.
        /// </summary>
        public enum SelectCommands
        {
            None,
            Up,
            Down,
            Left,
            Right,
            OK,
            Return
        }

        /// <summary>
        /// Starts at 0, so Play is 0 and Buy is 4.
        /// </summary>
        private enum MainMenuButtons
        {
            Play = 0,
            HighScores,
            Setting,
            Quit,
            Buy
        }

        public enum GameModeButtons
        {
            Classic = 0,
            WeponizerExtreme,
            Ballzooka,
            Credits,
            SuprizeMe
        }
        /// <summary>
        /// Each section has a _Main entry followed by its own settings, then the save, reset,
        /// default and back actions and the entries for their warning prompts.
        /// </summary>
        private enum OptionsButtons
        {
            Audio_Main = 0,
            Audio_Music,
            Audio_SoundFX,
            Controls_Main,
            Controls_InvertYAxis,
            Controls_Rumble,
            Display_Main,
            Display_Size,
            Display_Type,
            SaveOptions,
            ResetOptions,
            DefaltOptinos,
            Back,
            BackWarningOK,
            BackWarningCancel,
            SaveWarningOK,
            SaveWarningChooseDevice
        }
        /// <summary>
        /// Both halves use the same mode order, so each Statistics_ value is its HighScore_ partner
        /// plus 5; HighScore_Dev is 3 and Statistics_Dev is 8. DrawMenuMessages tests values by
        /// name and does not rely on this offset.
        /// </summary>
        public enum HighScoreButtons
        {
            HighScore_Classic = 0,
            HighScore_Bullets,
            HighScore_Balls,
            HighScore_Dev,
            HighScore_AllTime,
            Statistics_Classic,
            Statistics_Bullets,
            Statistics_Balls,
            Statistics_Dev,
            Statistics_AllTime
        }

        public enum SettingsButtons
        {
            HowToPlay = 0,
            Options,
            Controls,
            Credits
        }

        public enum DifficultyButtons
        {
            Newbie,
            ComeAtMeBrochacho,
            CEOofBosstown,
            GetReadyToDie,
            Surprize
        }

        public enum CustomazationButtons
        {
            Warping,
            Scrolling,
            Earthquake,
            Hallusinate,
            Flipping,
            Music,
            StartGame,
            FullThrotel,
            Liquify,
            TechnoColor,
            Barcode,
            Volcano
        }

        public enum PauseButtons
        {
            Resume,
            Restart,
            RestartWarning_OK,
            RestartWarning_Cancle,
            Settings,
            EndGame,
            EndGameWarning_OK,
            EndGameWarning_Cancle
        }


        /// <summary>
        /// Has a single value, Return.
        /// </summary>
        public enum BigGraphButtons
        {
            Return
        }


        /// <summary>
        /// Numbered from 0, so Overview is 0 and Controls is 8.
        /// </summary>
        public enum HowToPlayButtons
        {
            Overview = 0,
            Display,
            Objective_Ball,
            Objective_Kill,
            Objective_Weapon,
            Objective_Bomb,
            Objective_Item,
            Objective_Doom,
            Controls
        }


        public enum DataButtons
        {
            Next,
            Menu,
            Score,
            PointsPerSecond,
            Health,
            BulletsFired,
            TargetsOnScreen,
            KillCount,
            Level,
            BulletAccuracy
        }
        
        /// <summary>
        /// These four values are exactly the cases handled by the switch in
        /// AboutMessages.DrawMenuMessages.
        /// </summary>
        private enum AboutButtons
        {
            Page1,
            Page2,
            Page3,
            Page4
        }
        #endregion

    }

}
