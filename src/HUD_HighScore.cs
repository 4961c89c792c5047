/*
 * Drives the high-score and about menus and the page ring of the how-to-play screen, all through
 * static state shared across the partial HUD class. Each UpdateMenu method reads one command while
 * no transformation runs. It records the leaving button's colour before and after dimming it,
 * moves the selection, records the entering button's colour and border before and after lighting
 * it, and starts a transformation only if the border moved. While a transformation runs, later
 * frames only advance it and snap to final values when it ends. GetNextScreen methods then map the
 * stored command and selection to a screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace HappyPong
{
    public static partial class HUD
    {
        #region HighScores
        /// <summary>
        /// Maps the last command read by UpdateMenu_HighScore and the selected button to the next
        /// screen, where curScreen means stay. With isFromData set, only OK or Right on a button
        /// other than the two all-time ones leads to Data. With it clear, Return leads to MainMenu
        /// from each listed button.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_HighScore(Game1.CurrentUpdateScreen curScreen, bool isDemo)
        {
            // Cleared on every call; CreatePoofyText_HighScore sets it again when a command that
            // leaves the screen is handled.
            isChangeScreenAction = false;

            // Return on a screen reached from data never leaves it here, whatever button is
            // selected.
            if ((HUD.command == HUD.SelectCommands.Return) && (highScoreText.isFromData == true))
                return curScreen;

            if (highScoreText.isFromData == true)
            {
                // The two all-time buttons skip this block and fall through to the final return,
                // so from data they never change the screen.
                if ((HUD.activeButton_HighScore != HUD.HighScoreButtons.HighScore_AllTime) && 
                    (HUD.activeButton_HighScore != HUD.HighScoreButtons.Statistics_AllTime))
                {
                    // Example: from data with HighScore_Balls selected, OK or Right returns Data,
                    // while Left returns curScreen.
                    if ((command == SelectCommands.OK) || (command == SelectCommands.Right))
                        return Game1.CurrentUpdateScreen.Data;
                    else
                        return curScreen;
                }
            }
            else
            {
                // Reached only with isFromData false. Traced through the cases below, Right and OK
                // then return curScreen for every button, and only Return goes to MainMenu.
                switch (HUD.activeButton_HighScore)
                {
                    #region HighScoreButtons.HighScore_AllTime
                    case HighScoreButtons.HighScore_AllTime:
                        switch (command)
                        {
                            // Return leads to MainMenu from each of the ten buttons in this
                            // switch.
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return curScreen;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.HighScore_AllTime

                    #region HighScoreButtons.Statistics_AllTime
                    case HighScoreButtons.Statistics_AllTime:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return curScreen;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.Statistics_AllTime

                    #region HighScoreButtons.HighScore_Classic
                    // The classic, balls, bullets and dev buttons each have a HighScore and a
                    // Statistics case of the same shape. They differ from the two all-time cases
                    // only in OK with isFromData set, which returns Data here but curScreen there.
                    case HighScoreButtons.HighScore_Classic:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.HighScore_Classic

                    #region HighScoreButtons.Statistics_Classic
                    case HighScoreButtons.Statistics_Classic:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.Statistics_Classic

                    #region HighScoreButtons.HighScore_Balls
                    case HighScoreButtons.HighScore_Balls:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.HighScore_Balls

                    #region HighScoreButtons.Statistics_Balls
                    case HighScoreButtons.Statistics_Balls:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.Statistics_Balls

                    #region HighScoreButtons.HighScore_Bullets
                    case HighScoreButtons.HighScore_Bullets:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.HighScore_Bullets

                    #region HighScoreButtons.Statistics_Bullets
                    case HighScoreButtons.Statistics_Bullets:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.Statistics_Bullets

                    #region HighScoreButtons.HighScore_Dev
                    case HighScoreButtons.HighScore_Dev:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;

                        }//ENDswitch[right
                        break;
                    #endregion HighScoreButtons.HighScore_Dev

                    #region HighScoreButtons.Statistics_Dev
                    case HighScoreButtons.Statistics_Dev:
                        switch (command)
                        {
                            case SelectCommands.Return:
                                return Game1.CurrentUpdateScreen.MainMenu;

                            case SelectCommands.Right:
                                if (highScoreText.isFromData == true)
                                    return Game1.CurrentUpdateScreen.Data;
                                else
                                    return curScreen;

                            case SelectCommands.OK:
                                if (highScoreText.isFromData == true)
                                {
                                    return Game1.CurrentUpdateScreen.Data;
                                }
                                else
                                {
                                    return curScreen;
                                }
                            default:
                                return curScreen;
                        }
                    #endregion HighScoreButtons.Statistics_Dev

                    // Any button value outside the ten listed stays on the current screen.
                    default:
                        return curScreen;

                }//ENDswitch[HighScoreButtons]
            }

            // Reached only from data with an all-time button selected and a command other than
            // Return.
            return curScreen;
            #endregion HighScores
        }


        #region Transformation
        /// <summary>
        /// Runs on each frame of a transformation. After the colours, the border word is confined
        /// to the current interpolated rectangle, and its rows and then its length are recomputed
        /// from that confinement, so getRows and getLength must follow ConfineWord.
        /// </summary>
        private static void UpdateTransformValues_HighScore()
        {
            // The previous button fades toward the non-active colour and the current one toward
            // the active colour.
            HUD.SetTransformWordColor_HighScore(HUD.prevButton_HighScore, HUD.GetTransToNonActiveColor());
            HUD.SetTransformWordColor_HighScore(HUD.activeButton_HighScore, HUD.GetTransToActiveColor());
            HUD.highScoreText.borderWord.ConfineWord(HUD.GetTransBorderRect());
            // Rows are computed before the length is read back from the word and stored on it.
            HUD.highScoreText.borderWord.getRows();
            HUD.highScoreText.borderWord.length = HUD.highScoreText.borderWord.getLength();
        }

        /// <summary>
        /// Overwrites the final colours that UpdateMenu_HighScore has just set on the leaving and
        /// entering buttons with the initial colours held by HUDTransformations. It also puts the
        /// border word on the initial rectangle, so the first animated frame starts from there.
        /// </summary>
        private static void StartTransformValues_HighScore()
        {
            HUD.SetWordColor_HighScore(HUD.prevButton_HighScore, HUDTransformations.toNonActiveColor.initalColor);
            HUD.SetWordColor_HighScore(HUD.activeButton_HighScore, HUDTransformations.toActiveColor.initalColor);
            HUD.highScoreText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.initalRect);
        }

        /// <summary>
        /// Applied once, on the frame UpdateTransformation reports the end, so both buttons and the
        /// border land exactly on the final values rather than on the last interpolated step.
        /// </summary>
        private static void EndTransformValues_HighScore()
        {
            HUD.SetWordColor_HighScore(HUD.prevButton_HighScore, HUDTransformations.toNonActiveColor.finalColor);
            HUD.SetWordColor_HighScore(HUD.activeButton_HighScore, HUDTransformations.toActiveColor.finalColor);
            HUD.highScoreText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Must run after the entering button has been given its colour: it records that colour and
        /// the border word's current border as the targets. A transformation starts only when the
        /// border differs from prevBorderRect; if it did not move, the colours stay as set and no
        /// animation runs.
        /// </summary>
        private static void GetFinalToActiveColorRect_HighScore()
        {
            HUD.destToActiveColor = HUD.GetWordColor_HighScore(HUD.activeButton_HighScore);
            HUD.destBorderRect = HUD.highScoreText.borderWord.GetBorder();
            if (HUD.prevBorderRect != destBorderRect)
            {
                HUD.StartTransformation();
                HUD.StartTransformValues_HighScore();
            }
        }

        /// <summary>
        /// Must run after activeButton_HighScore has moved but before the entering button is
        /// recoloured, so curToActiveColor holds its old colour and prevBorderRect holds the border
        /// from before the change.
        /// </summary>
        private static void GetInitialToActiveColorRect_HighScore()
        {
            HUD.curToActiveColor = HUD.GetWordColor_HighScore(HUD.activeButton_HighScore);
            HUD.prevBorderRect = HUD.highScoreText.borderWord.GetBorder();
        }

        /// <summary>
        /// Called while activeButton_HighScore still names the button being left, after it was
        /// dimmed, so it records the dimmed colour as the target.
        /// </summary>
        private static void GetFinalToNonActiveColor_HighScore()
        {
            HUD.destToNonActiveColor = HUD.GetWordColor_HighScore(HUD.activeButton_HighScore);
        }

        /// <summary>
        /// Called before the dimming on the same still-selected button, so this call and
        /// GetFinalToNonActiveColor_HighScore bracket the colour change of the button being left.
        /// </summary>
        private static void GetInitialToNonActiveColor_HighScore()
        {
            HUD.curToNonActiveColor = HUD.GetWordColor_HighScore(HUD.activeButton_HighScore);
        }

        /// <summary>
        /// Advances the shared transformation by gameTime. Once UpdateTransformation has cleared
        /// isTranformationAction, the final values are written; otherwise this frame's interpolated
        /// values are.
        /// </summary>
        private static void UpdateTranfomationAction_HighScore(GameTime gameTime)
        {
            UpdateTransformation(gameTime);

            if (HUD.isTranformationAction == false)
            {
                EndTransformValues_HighScore();
            }
            else
            {
                UpdateTransformValues_HighScore();
            }
        }


        #endregion Transformation

        #region PoofyText
        /// <summary>
        /// Spawns the poofy-text effect from the selected button's word and marks a screen change
        /// in progress. The effect goes from the word's current colour to playColor: red for
        /// Return, green for OK or Right. Any other command keeps the word's own colour, so start
        /// and end colours match.
        /// </summary>
        private static void CreatePoofyText_HighScore()
        {
            Color playColor = HUD.GetWordColor_HighScore(HUD.activeButton_HighScore);
            // Set here and cleared at the start of GetNextScreen_HighScore.
            isChangeScreenAction = true;

            switch (HUD.command)
            {
                case HUD.SelectCommands.Return:
                    playColor = Color.Red;
                    break;

                case HUD.SelectCommands.OK:
                    playColor = Color.Green;
                    break;

                case HUD.SelectCommands.Right:
                    playColor = Color.Green;
                    break;
            }//ENDswitch[HUD.command]

            // The effect takes the word itself, a count and a life shared with the About screen,
            // the word's colour as the start colour, and playColor.
            MessageClass.MakePoofyText(HUD.GetPoofyWord_HighScore(HUD.activeButton_HighScore),
                HUD.HUDpoofyTextCount, HUD.HUDpoofyTextLife,
                HUD.GetWordColor_HighScore(HUD.activeButton_HighScore), playColor);
        }

        #endregion PoofyText

        #region HighScore_Operations
        /// <summary>
        /// Prepares the high-score screen on entry. isFromData decides whether the game-mode and
        /// all-time flags are copied from Game1.highScoreFiles or cleared. Colours are then reset
        /// for demo or full version, and, from data, the current game variant picks the lit and
        /// selected button.
        /// </summary>
        public static void ResetGotoScreen_HighScore(bool isDemo, bool isFromData, bool isEnd)
        {   
            HUD.highScoreText.isFromData = isFromData;

            if (isFromData == true)
            {   
                HUD.highScoreText.isHighScore = Game1.highScoreFiles.isHighScore_GameMode;
                HUD.highScoreText.isAllTime = Game1.highScoreFiles.isHighScore_AllTime;
            }
            else
            {
                HUD.highScoreText.isHighScore = false;
                HUD.highScoreText.isAllTime = false;
            }

            // The old selection becomes the previous button before colours are reset, so the
            // transformation helpers, which read prevButton_HighScore, refer to it.
            HUD.prevButton_HighScore = HUD.activeButton_HighScore;

            // Demo: only HighScore_Classic is lit, and Statistics_Classic is the one other button
            // in the normal dimmed colour; every other button takes nonActiveNotInFullVersion.
            // Full version: HighScore_AllTime is lit and all others are dimmed.
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.HighScore_AllTime, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.activeColor);
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.HighScore_Classic, (isDemo) ? HUD.activeColor : HUD.nonActiveColor);

            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.HighScore_Balls, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.HighScore_Bullets, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.HighScore_Dev, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);

            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.Statistics_AllTime, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);
            // Statistics_Classic is dimmed the same way in demo and full version, matching the
            // demo colour test in UpdateMenu_HighScore.
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.Statistics_Classic, (HUD.nonActiveColor));

            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.Statistics_Balls, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.Statistics_Bullets, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);
            HUD.SetWordColor_HighScore(HUD.HighScoreButtons.Statistics_Dev, (isDemo) ? HUD.nonActiveNotInFullVersion : HUD.nonActiveColor);

            if (isFromData == true)
            {
                // Only these four variants pick a button. For any other variant the selection
                // keeps the value it had on entry, and the colours keep the defaults set above.
                switch (Game1.gameVariant)
                {
                    case Game1.GameVariant.Classic:
                        // Full version: Classic is lit in place of the all-time button. Example:
                        // isAllTime true and isEnd true selects HighScore_AllTime while
                        // HighScore_Classic stays lit and variantButton becomes Classic. isAllTime
                        // false selects Classic and leaves variantButton unchanged.
                        if (isDemo == false)
                        {
                            SetWordColor_HighScore(HighScoreButtons.HighScore_Classic, HUD.activeColor);
                            SetWordColor_HighScore(HighScoreButtons.HighScore_AllTime, HUD.nonActiveColor);

                            if (highScoreText.isAllTime == false)
                                activeButton_HighScore = HighScoreButtons.HighScore_Classic;
                            else
                            {
                                if (isEnd == true)
                                    activeButton_HighScore = HighScoreButtons.HighScore_AllTime;
                                else
                                    activeButton_HighScore = HighScoreButtons.HighScore_Classic;
                                variantButton = HighScoreButtons.HighScore_Classic;
                            }
                        }
                        else
                        {
                            // Demo: Classic is already lit by the defaults above and is selected
                            // whatever the all-time and end flags say.
                            activeButton_HighScore = HighScoreButtons.HighScore_Classic;
                            variantButton = HighScoreButtons.HighScore_Classic;
                        }
                        break;

                    // Unlike the Classic case, the dev, bullets and balls cases do not test
                    // isDemo, so they recolour and select the same way in demo and full version.
                    case Game1.GameVariant.Credits:
                        SetWordColor_HighScore(HighScoreButtons.HighScore_Dev, HUD.activeColor);
                        SetWordColor_HighScore(HighScoreButtons.HighScore_AllTime, HUD.nonActiveColor);

                        // As for Classic, an all-time result selects HighScore_AllTime only when
                        // isEnd is set, otherwise the variant's own button. variantButton is
                        // assigned only when isAllTime is true.
                        if (highScoreText.isAllTime == false)
                            activeButton_HighScore = HighScoreButtons.HighScore_Dev;
                        else
                        {
                            if (isEnd == true)
                                activeButton_HighScore = HighScoreButtons.HighScore_AllTime;
                            else
                                activeButton_HighScore = HighScoreButtons.HighScore_Dev;
                            variantButton = HighScoreButtons.HighScore_Dev;
                        }
                        break;

                    case Game1.GameVariant.BulletsOnly:
                        HUD.SetWordColor_HighScore(HighScoreButtons.HighScore_Bullets, HUD.activeColor);
                        HUD.SetWordColor_HighScore(HighScoreButtons.HighScore_AllTime, HUD.nonActiveColor);

                        if (highScoreText.isAllTime == false)
                            activeButton_HighScore = HighScoreButtons.HighScore_Bullets;
                        else
                        {
                            if (isEnd == true)
                                activeButton_HighScore = HighScoreButtons.HighScore_AllTime;
                            else
                                activeButton_HighScore = HighScoreButtons.HighScore_Bullets;
                            variantButton = HighScoreButtons.HighScore_Bullets;
                        }
                        break;

                    case Game1.GameVariant.BallsOnly:
                        HUD.SetWordColor_HighScore(HighScoreButtons.HighScore_Balls, HUD.activeColor);
                        HUD.SetWordColor_HighScore(HighScoreButtons.HighScore_AllTime, HUD.nonActiveColor);

                        if (highScoreText.isAllTime == false)
                            activeButton_HighScore = HighScoreButtons.HighScore_Balls;
                        else
                        {
                            if (isEnd == true)
                                activeButton_HighScore = HighScoreButtons.HighScore_AllTime;
                            else
                                activeButton_HighScore = HighScoreButtons.HighScore_Balls;
                            variantButton = HighScoreButtons.HighScore_Balls;
                        }
                        break;
                }//ENDswitch[Game1.gameVariant]
            }//ENDif[isFromData]
            else
                HUD.activeButton_HighScore = (isDemo) ? HighScoreButtons.HighScore_Classic : HighScoreButtons.HighScore_AllTime;
        }

        /// <summary>
        /// Called each frame for the high-score menu. Input is read only when no transformation
        /// runs; while one runs, the frame only advances it, so commands are not read until it
        /// ends.
        /// </summary>
        public static void UpdateMenu_HighScore(bool isDemo, GameTime gameTime)
        {

            if (isTranformationAction == false)
            {
                // Stored in the shared command field, which CreatePoofyText_HighScore and
                // GetNextScreen_HighScore read afterwards.
                command = GetSelectCommands();

                switch(command)
                {
                    case SelectCommands.None:
                        break;

                    default:
                        // For the ten listed buttons, these three tests match the cases in which
                        // GetNextScreen_HighScore returns a screen other than curScreen. The
                        // effect and isChangeScreenAction therefore go with an actual screen
                        // change.
                        if (command == SelectCommands.Return) 
                        {
                            if (highScoreText.isFromData == false)
                            {
                                CreatePoofyText_HighScore();
                            }
                        }

                        if ((command == SelectCommands.OK) && (highScoreText.isFromData == true)
                            && (activeButton_HighScore != HighScoreButtons.HighScore_AllTime)
                            && (activeButton_HighScore != HighScoreButtons.Statistics_AllTime))
                        {
                            CreatePoofyText_HighScore();
                        }

                        if ((command == SelectCommands.Right) && (highScoreText.isFromData == true)
                            && (activeButton_HighScore != HighScoreButtons.HighScore_AllTime)
                            && (activeButton_HighScore != HighScoreButtons.Statistics_AllTime))
                        {
                            CreatePoofyText_HighScore();
                        }

                        // Even after a screen-changing command, the selection is still moved and
                        // recoloured below.
                        GetInitialToNonActiveColor_HighScore();
                        // Since && binds tighter than ||, this reads (demo and HighScore_Classic)
                        // or Statistics_Classic or full version. Example: in demo, leaving
                        // HighScore_Balls takes nonActiveNotInFullVersion, while leaving
                        // Statistics_Classic takes nonActiveColor.
                        if (((isDemo == true) && (activeButton_HighScore == HighScoreButtons.HighScore_Classic)
                            || (activeButton_HighScore == HighScoreButtons.Statistics_Classic))
                            || (isDemo == false))
                        {
                            HUD.SetWordColor_HighScore(activeButton_HighScore, HUD.nonActiveColor);
                        }
                        else
                        {
                            HUD.SetWordColor_HighScore(activeButton_HighScore, HUD.nonActiveNotInFullVersion);
                        }
                        GetFinalToNonActiveColor_HighScore();

                        // Stored before the move so the transformation helpers fade the old button
                        // out.
                        prevButton_HighScore = activeButton_HighScore;
                        activeButton_HighScore = ChangeActiveButton_HighScore(activeButton_HighScore, command, isDemo);

                        // Captured before the new button is lit, with the targets read after, in
                        // the same bracket as the leaving button.
                        GetInitialToActiveColorRect_HighScore();
                        // Same demo test as above, applied to the newly selected button with the
                        // active colours.
                        if (((isDemo == true) && (activeButton_HighScore == HighScoreButtons.HighScore_Classic)
                            || (activeButton_HighScore == HighScoreButtons.Statistics_Classic))
                            || (isDemo == false))
                        {
                            HUD.SetWordColor_HighScore(activeButton_HighScore, HUD.activeColor);
                        }
                        else
                        {
                            HUD.SetWordColor_HighScore(activeButton_HighScore, HUD.activeNotInFullVersion);
                        }
                        // Starts the transformation when the border moved; the next frames then
                        // take the else branch below instead of reading input.
                        GetFinalToActiveColorRect_HighScore(); 
                        break;
                }//ENDswitch[command]
            }//ENDif[isTransform == false]
            else
                UpdateTranfomationAction_HighScore(gameTime);
        }
        #endregion HighScore_Operations

        #region About_Buttons
        /// <summary>
        /// Pages form a ring of four: Right and OK step forward, Left steps back, and both ends
        /// wrap. Example: Page4 with Right gives Page1, and Page1 with Left gives Page4. Any other
        /// command returns the button unchanged.
        /// </summary>
        private static HUD.AboutButtons ChangeActiveButton_About(HUD.AboutButtons activeButton, HUD.SelectCommands command)
        {
            HUD.AboutButtons newButton = activeButton;

            switch (activeButton)
            {
                case AboutButtons.Page1:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = AboutButtons.Page4;
                            break;

                        case SelectCommands.Right:
                            newButton = AboutButtons.Page2;
                            break;

                        case SelectCommands.OK:
                            newButton = AboutButtons.Page2;
                            break;
                    }//ENDswitch[command]
                    break;

                case AboutButtons.Page2:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = AboutButtons.Page1;
                            break;

                        case SelectCommands.Right:
                            newButton = AboutButtons.Page3;
                            break;

                        case SelectCommands.OK:
                            newButton = AboutButtons.Page3;
                            break;
                    }//ENDswitch[command]
                    break;

                case AboutButtons.Page3:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = AboutButtons.Page2;
                            break;

                        case SelectCommands.Right:
                            newButton = AboutButtons.Page4;
                            break;

                        case SelectCommands.OK:
                            newButton = AboutButtons.Page4;
                            break;
                    }//ENDswitch[command]
                    break;

                case AboutButtons.Page4:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = AboutButtons.Page3;
                            break;

                        case SelectCommands.Right:
                            newButton = AboutButtons.Page1;
                            break;

                        case SelectCommands.OK:
                            newButton = AboutButtons.Page1;
                            break;
                    }//ENDswitch[command]
                    break;
            }//ENDswitch[activeButton]

            return newButton;
        }

        /// <summary>
        /// Each page's button is the first word of its list, so every page list needs at least one
        /// word. Giving a page activeColor or activeNotInFullVersion also makes its word the border
        /// word, which is how the border follows the selection. This includes calls from the Start
        /// and End transformation helpers.
        /// </summary>
        private static void SetWordColor_About(HUD.AboutButtons button, Color WordColor)
        {
            bool isActive = (WordColor == HUD.activeColor) || (WordColor == HUD.activeNotInFullVersion);
            Words word;

            switch (button)
            {
                case AboutButtons.Page1:
                    // borderWord takes the page's word before its colour is changed below.
                    if (isActive == true)
                        aboutText.borderWord = aboutText.Page1List[0];
                    // The word is read, recoloured and stored back at index 0, so the change
                    // reaches the list whether Words is a struct or a class.
                    word = aboutText.Page1List[0];
                    word.color = WordColor;
                    aboutText.Page1List[0] = word;
                    break;

                case AboutButtons.Page2:
                    if (isActive == true)
                        aboutText.borderWord = aboutText.Page2List[0];
                    word = aboutText.Page2List[0];
                    word.color = WordColor;
                    aboutText.Page2List[0] = word;
                    break;

                case AboutButtons.Page3:
                    if (isActive == true)
                        aboutText.borderWord = aboutText.Page3List[0];
                    word = aboutText.Page3List[0];
                    word.color = WordColor;
                    aboutText.Page3List[0] = word;
                    break;

                case AboutButtons.Page4:
                    if (isActive == true)
                        aboutText.borderWord = aboutText.Page4List[0];
                    word = aboutText.Page4List[0];
                    word.color = WordColor;
                    aboutText.Page4List[0] = word;
                    break;
            }//ENDswitch[button]
        }

        /// <summary>
        /// Returns the colour of a page's first word, or White for any value outside the four
        /// pages.
        /// </summary>
        private static Color GetWordColor_About(HUD.AboutButtons button)
        {
            switch (button)
            {
                case AboutButtons.Page1:
                    return aboutText.Page1List[0].color;

                case AboutButtons.Page2:
                    return aboutText.Page2List[0].color;

                case AboutButtons.Page3:
                    return aboutText.Page3List[0].color;

                case AboutButtons.Page4:
                    return aboutText.Page4List[0].color;

                default:
                    return Color.White;
            }//ENDswitch[button]
        }

        /// <summary>
        /// Same write as SetWordColor_About, but borderWord is never reassigned, so the
        /// interpolated colours written each frame leave the border word as it was.
        /// </summary>
        private static void SetTransformWordColor_About(HUD.AboutButtons button, Color WordColor)
        {
            Words word;

            switch (button)
            {
                case AboutButtons.Page1:
                    word = aboutText.Page1List[0];
                    word.color = WordColor;
                    aboutText.Page1List[0] = word;
                    break;

                case AboutButtons.Page2:
                    word = aboutText.Page2List[0];
                    word.color = WordColor;
                    aboutText.Page2List[0] = word;
                    break;

                case AboutButtons.Page3:
                    word = aboutText.Page3List[0];
                    word.color = WordColor;
                    aboutText.Page3List[0] = word;
                    break;

                case AboutButtons.Page4:
                    word = aboutText.Page4List[0];
                    word.color = WordColor;
                    aboutText.Page4List[0] = word;
                    break;
            }//ENDswitch[button]
        }

        /// <summary>
        /// Gives the word the poofy effect starts from; any value outside the four pages falls back
        /// to Page1's word.
        /// </summary>
        private static Words GetPoofyWord_About(HUD.AboutButtons button)
        {
            switch (button)
            {
                case AboutButtons.Page1:
                    return aboutText.Page1List[0];

                case AboutButtons.Page2:
                    return aboutText.Page2List[0];

                case AboutButtons.Page3:
                    return aboutText.Page3List[0];

                case AboutButtons.Page4:
                    return aboutText.Page4List[0];

                default:
                    return aboutText.Page1List[0];
            }//ENDswitch[button]
        }
        #endregion About_Buttons

        #region About
        /// <summary>
        /// Return goes to Settings from any page, and OK leaves only from Page4; every other case
        /// stays on curScreen. These are the same two cases in which UpdateMenu_About calls
        /// CreatePoofyText_About.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_About(Game1.CurrentUpdateScreen curScreen)
        {
            // Cleared each call and set again by CreatePoofyText_About.
            isChangeScreenAction = false;

            switch (HUD.activeButton_About)
            {
                case AboutButtons.Page1:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Settings;

                        default:
                            return curScreen;
                    }//ENDswitch[command]

                case AboutButtons.Page2:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Settings;

                        default:
                            return curScreen;
                    }//ENDswitch[command]

                case AboutButtons.Page3:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Settings;

                        default:
                            return curScreen;
                    }//ENDswitch[command]

                // On the last page, OK finishes the about screen rather than wrapping to Page1.
                case AboutButtons.Page4:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.Settings;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Settings;

                        default:
                            return curScreen;
                    }//ENDswitch[command]
            }//ENDswitch[AboutButtons]

            // Reached only for a value outside the four pages.
            return curScreen;
        }

        /// <summary>
        /// Per-frame step of the About transformation, in the same order as the high-score one:
        /// interpolated colours on both pages, then the border word confined to the current
        /// rectangle with its rows and length recomputed.
        /// </summary>
        private static void UpdateTransformValues_About()
        {
            HUD.SetTransformWordColor_About(HUD.prevButton_About, HUD.GetTransToNonActiveColor());
            HUD.SetTransformWordColor_About(HUD.activeButton_About, HUD.GetTransToActiveColor());
            HUD.aboutText.borderWord.ConfineWord(HUD.GetTransBorderRect());
            HUD.aboutText.borderWord.getRows();
            HUD.aboutText.borderWord.length = HUD.aboutText.borderWord.getLength();
        }

        /// <summary>
        /// Goes through SetWordColor_About, so if either initial colour equals activeColor or
        /// activeNotInFullVersion, borderWord is repointed to that page's word before it is
        /// confined to the initial rectangle.
        /// </summary>
        private static void StartTransformValues_About()
        {
            HUD.SetWordColor_About(HUD.prevButton_About, HUDTransformations.toNonActiveColor.initalColor);
            HUD.SetWordColor_About(HUD.activeButton_About, HUDTransformations.toActiveColor.initalColor);
            HUD.aboutText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.initalRect);
        }

        /// <summary>
        /// Writes the final colours. If the entering page's final colour is an active colour, its
        /// word becomes the border word again before it is confined to the final rectangle.
        /// </summary>
        private static void EndTransformValues_About()
        {
            HUD.SetWordColor_About(HUD.prevButton_About, HUDTransformations.toNonActiveColor.finalColor);
            HUD.SetWordColor_About(HUD.activeButton_About, HUDTransformations.toActiveColor.finalColor);
            HUD.aboutText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Targets are read after the new page is lit, and a transformation starts only if the
        /// border word's border changed.
        /// </summary>
        private static void GetFinalToActiveColorRect_About()
        {
            HUD.destToActiveColor = HUD.GetWordColor_About(HUD.activeButton_About);
            HUD.destBorderRect = HUD.aboutText.borderWord.GetBorder();
            if (HUD.prevBorderRect != destBorderRect)
            {
                HUD.StartTransformation();
                HUD.StartTransformValues_About();
            }
        }

        /// <summary>
        /// Reads the border before SetWordColor_About lights the new page. Dimming the old page
        /// does not repoint borderWord, so prevBorderRect still holds the old border.
        /// </summary>
        private static void GetInitialToActiveColorRect_About()
        {
            HUD.curToActiveColor = HUD.GetWordColor_About(HUD.activeButton_About);
            HUD.prevBorderRect = HUD.aboutText.borderWord.GetBorder();
        }

        /// <summary>
        /// Reads activeButton_About before it moves, after the page being left was dimmed.
        /// </summary>
        private static void GetFinalToNonActiveColor_About()
        {
            HUD.destToNonActiveColor = HUD.GetWordColor_About(HUD.activeButton_About);
        }

        /// <summary>
        /// Reads the same page before dimming, so this call and GetFinalToNonActiveColor_About
        /// bracket the change.
        /// </summary>
        private static void GetInitialToNonActiveColor_About()
        {
            HUD.curToNonActiveColor = HUD.GetWordColor_About(HUD.activeButton_About);
        }

        /// <summary>
        /// Advances the shared transformation, then writes either the final values once it has
        /// ended or this frame's interpolated values.
        /// </summary>
        private static void UpdateTranfomationAction_About(GameTime gameTime)
        {
            UpdateTransformation(gameTime);

            if (HUD.isTranformationAction == false)
            {
                EndTransformValues_About();
            }
            else
            {
                UpdateTransformValues_About();
            }
        }

        /// <summary>
        /// Fades the selected page's word from its colour to red on Return or green on OK, and
        /// marks a screen change. It is called only for Return, or for OK on Page4, which
        /// GetNextScreen_About turns into a move to Settings.
        /// </summary>
        private static void CreatePoofyText_About()
        {
            Color playColor = HUD.GetWordColor_About(HUD.activeButton_About);
            isChangeScreenAction = true;

            switch (HUD.command)
            {
                case HUD.SelectCommands.Return:
                    playColor = Color.Red;
                    break;

                case HUD.SelectCommands.OK:
                    playColor = Color.Green;
                    break;
            }//ENDswitch[HUD.command]

            MessageClass.MakePoofyText(HUD.GetPoofyWord_About(HUD.activeButton_About),
                HUD.HUDpoofyTextCount, HUD.HUDpoofyTextLife,
                HUD.GetWordColor_About(HUD.activeButton_About), playColor);
        }

        /// <summary>
        /// Always opens on Page1. Lighting Page1 also makes its word the border word, and the other
        /// three pages are dimmed; the page shown before becomes prevButton_About.
        /// </summary>
        public static void ResetGotoScreen_About()
        {
            HUD.prevButton_About = HUD.activeButton_About;
            HUD.activeButton_About = AboutButtons.Page1;

            HUD.SetWordColor_About(AboutButtons.Page1, HUD.activeColor);
            HUD.SetWordColor_About(AboutButtons.Page2, HUD.nonActiveColor);
            HUD.SetWordColor_About(AboutButtons.Page3, HUD.nonActiveColor);
            HUD.SetWordColor_About(AboutButtons.Page4, HUD.nonActiveColor);
        }

        /// <summary>
        /// Same frame pattern as UpdateMenu_HighScore. The about pages only use activeColor and
        /// nonActiveColor, so their colours do not depend on isDemo.
        /// </summary>
        public static void UpdateMenu_About(bool isDemo, GameTime gameTime)
        {
            if (isTranformationAction == false)
            {
                command = GetSelectCommands();

                switch (command)
                {
                    case SelectCommands.None:
                        break;

                    // Return only starts the effect; the selection and colours stay as they are.
                    case SelectCommands.Return:
                        CreatePoofyText_About();
                        break;

                    default:
                        // OK on the last page leaves the screen instead of wrapping to Page1, so
                        // it starts the effect and skips the move. Left, Right and OK elsewhere
                        // dim the old page, move, light the new page and may start a
                        // transformation.
                        if ((command == SelectCommands.OK) && (activeButton_About == AboutButtons.Page4))
                        {
                            CreatePoofyText_About();
                        }
                        else
                        {
                            GetInitialToNonActiveColor_About();
                            HUD.SetWordColor_About(activeButton_About, HUD.nonActiveColor);
                            GetFinalToNonActiveColor_About();

                            // Stored before the move so the transformation helpers fade the page
                            // being left.
                            prevButton_About = activeButton_About;
                            activeButton_About = ChangeActiveButton_About(activeButton_About, command);

                            GetInitialToActiveColorRect_About();
                            HUD.SetWordColor_About(activeButton_About, HUD.activeColor);
                            GetFinalToActiveColorRect_About();
                        }
                        break;
                }//ENDswitch[command]
            }//ENDif[isTransform == false]
            else
                UpdateTranfomationAction_About(gameTime);
        }
        #endregion About

        #region HowToPlay_Buttons
        /// <summary>
        /// Steps through nine pages in a ring: Overview, Display, the six objective pages from Ball
        /// to Doom, then Controls and back to Overview. Right and OK go forward, Left goes back.
        /// </summary>
        private static HUD.HowToPlayButtons ChangeActiveButton_HowToPlay(HUD.HowToPlayButtons activeButton, HUD.SelectCommands command, bool isDemo)
        {
            // newButton starts as the input, so any page and command pair not matched below
            // returns the page unchanged.
            HUD.HowToPlayButtons newButton = activeButton;

            switch (activeButton)
            {
                // Left from Overview wraps to Controls.
                case HowToPlayButtons.Overview:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Controls;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Display;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Display;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Display:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Overview;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Ball;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Ball;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Objective_Ball:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Display;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Kill;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Kill;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Objective_Kill:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Objective_Ball;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Weapon;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Weapon;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Objective_Weapon:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Objective_Kill;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Bomb;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Bomb;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Objective_Bomb:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Objective_Weapon;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Item;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Item;
                            break;
                    }//ENDswitch[command]
                    break;

                case HowToPlayButtons.Objective_Item:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Objective_Bomb;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Objective_Doom;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Objective_Doom;
                            break;
                    }//ENDswitch[command]
                    break;

                // Right or OK from Objective_Doom reaches Controls.
                case HowToPlayButtons.Objective_Doom:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            newButton = HowToPlayButtons.Objective_Item;
                            break;

                        case SelectCommands.Right:
                            newButton = HowToPlayButtons.Controls;
                            break;

                        case SelectCommands.OK:
                            newButton = HowToPlayButtons.Controls;
                            break;
                    }//ENDswitch[command]
                    break;

                // Controls moves only while the settings selection is the HowToPlay button; with
                // any other settings button, every command leaves Controls selected. Example: with
                // settings on HowToPlay, Right from Controls gives Overview and Left gives
                // Objective_Doom.
                case HowToPlayButtons.Controls:
                    if (HUD.activeButton_Settings == HUD.SettingsButtons.HowToPlay)
                    {
                        switch (command)
                        {
                            case SelectCommands.Left:
                                newButton = HowToPlayButtons.Objective_Doom;
                                break;

                            case SelectCommands.Right:
                                newButton = HowToPlayButtons.Overview;
                                break;

                            case SelectCommands.OK:
                                newButton = HowToPlayButtons.Overview;
                                break;
                        }//ENDswitch[command]
                    }
                    break;
            }//ENDswitch[activeButton]

            return newButton;
        }
        #endregion HowToPlay_Buttons
    }
}
