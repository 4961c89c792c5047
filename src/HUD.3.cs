/*
 * Drives the highlight and screen-change logic for three HUD menus: customization, pause and game
 * mode. Each frame an UpdateMenu_* method either reads one select command or advances a running
 * transformation. A move recolors the old button as non-active and the new one as active, storing
 * start and end colors and border rectangles in shared HUD fields so a color and border animation
 * can play between them. OK or Return on certain buttons spawns poofy text and raises
 * isChangeScreenAction, and the matching GetNextScreen_* method maps the active button and last
 * command to the next screen and clears that flag. The command, the transformation fields and each
 * menu's active and previous buttons are static state shared by all these methods, so the capture
 * calls must run in the order the update methods use.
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
        #region Customazation functions
        #region set word functions
        /// <summary>
        /// Writes only the color of the word for one customization button and never changes which
        /// word carries the border, so the per-frame animation step can push in-between colors
        /// through it while the border stays confined to the animated rectangle. Button values
        /// outside the listed cases are ignored.
        /// </summary>
        private static void SetTransformWordColor_Customazation(CustomazationButtons button, Color WordColor)
        {
            bool isActive = (WordColor == activeColor || WordColor == activeNotInFullVersion);

            switch (button)
            {
                case CustomazationButtons.Warping:
                    customazationText.warping.color = WordColor;
                    break;
                case CustomazationButtons.Scrolling:
                    customazationText.scrolling.color = WordColor;
                    break;
                case CustomazationButtons.Earthquake:
                    customazationText.earthquake.color = WordColor;
                    break;
                case CustomazationButtons.Hallusinate:
                    customazationText.hallusinate.color = WordColor;
                    break;
                case CustomazationButtons.Flipping:
                    customazationText.flipping.color = WordColor;
                    break;
                case CustomazationButtons.Liquify:
                    customazationText.liquify.color = WordColor;
                    break;
                case CustomazationButtons.TechnoColor:
                    customazationText.technoColor.color = WordColor;
                    break;
                case CustomazationButtons.Barcode:
                    customazationText.barcode.color = WordColor;
                    break;
                case CustomazationButtons.Volcano:
                    customazationText.volcano.color = WordColor;
                    break;
                case CustomazationButtons.FullThrotel:
                    customazationText.fullThrotel.color = WordColor;
                    break;
                case CustomazationButtons.Music:
                    customazationText.music.color = WordColor;
                    break;
                case CustomazationButtons.StartGame:
                    customazationText.startGame.color = WordColor;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region get word functions
        /// <summary>
        /// Maps a customization button to the Words object used as the source of poofy text; any
        /// value outside the listed cases falls back to the Warping word, so a caller always gets
        /// one of this menu's words.
        /// </summary>
        private static Words GetPoofyWord_Customazation(CustomazationButtons button)
        {
            switch (button)
            {
                case CustomazationButtons.Warping:
                    return customazationText.warping;
                case CustomazationButtons.Scrolling:
                    return customazationText.scrolling;
                case CustomazationButtons.Earthquake:
                    return customazationText.earthquake;
                case CustomazationButtons.Hallusinate:
                    return customazationText.hallusinate;
                case CustomazationButtons.Flipping:
                    return customazationText.flipping;
                case CustomazationButtons.Liquify:
                    return customazationText.liquify;
                case CustomazationButtons.TechnoColor:
                    return customazationText.technoColor;
                case CustomazationButtons.Barcode:
                    return customazationText.barcode;
                case CustomazationButtons.Volcano:
                    return customazationText.volcano;
                case CustomazationButtons.FullThrotel:
                    return customazationText.fullThrotel;
                case CustomazationButtons.Music:
                    return customazationText.music;
                case CustomazationButtons.StartGame:
                    return customazationText.startGame;
                default:
                    return customazationText.warping;
            }
        }
        #endregion
        /// <summary>
        /// Picks the screen that follows the customization menu from the active button and the last
        /// command read by UpdateMenu_Customazation. Return leads back to Difficulty from every
        /// button, OK leads to GAME only from StartGame, and every other pair keeps curScreen; for
        /// example OK on Music returns curScreen unchanged.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_Customazation(Game1.CurrentUpdateScreen curScreen)
        {
            // Clears the flag raised by CreatePoofyText_Customazation, so this call consumes the
            // screen-change request whatever screen it returns.
            isChangeScreenAction = false;

            // The eleven effect and music buttons all give the same results; only StartGame
            // differs, and only on OK.
            switch (activeButton_Customazation)
            {
                case CustomazationButtons.Warping:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Scrolling:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Earthquake:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Hallusinate:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Flipping:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Liquify:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.TechnoColor:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Barcode:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Volcano:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.FullThrotel:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                case CustomazationButtons.Music:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return curScreen;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                // The only way from this menu into play: OK here returns GAME.
                case CustomazationButtons.StartGame:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.GAME;

                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Difficulty;

                        default:
                            return curScreen;
                    }
                default:
                    break;
            }
            // Reached only for a button value with no case above.
            return curScreen;
        }

        /// <summary>
        /// Puts the customization menu back to its entry state: Warping highlighted, every other
        /// word non-active, all effect flags off and the music type set to Intense. The button that
        /// was active before is kept in prevButton_Customazation.
        /// </summary>
        public static void ResetGotoScreen_Customazation(bool isDemo)
        {
            prevButton_Customazation = activeButton_Customazation;
            activeButton_Customazation = CustomazationButtons.Warping;

            // In demo mode the seven effects Earthquake, Hallusinate, Flipping, Liquify, Barcode,
            // Volcano and FullThrotel get the not-in-full-version color, while Scrolling,
            // TechnoColor, Music and StartGame keep the normal non-active color. These match the
            // buttons that UpdateMenu_Customazation treats as usable in demo mode.
            SetWordColor_Customazation(CustomazationButtons.Warping, activeColor);
            SetWordColor_Customazation(CustomazationButtons.Scrolling, nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Earthquake, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Hallusinate, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Flipping, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Liquify, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.TechnoColor, nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Barcode, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Volcano, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.FullThrotel, isDemo ? nonActiveNotInFullVersion : nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.Music, nonActiveColor);
            SetWordColor_Customazation(CustomazationButtons.StartGame, nonActiveColor);

            // Every effect toggle starts off on entry, whatever was chosen on the previous visit.
            customazationText.isWarping = false;
            customazationText.isScolling = false;
            customazationText.isEarthquake = false;
            customazationText.isHallusanation = false;
            customazationText.isFlipping = false;
            customazationText.isliquify = false;
            customazationText.istechnoColor = false;
            customazationText.isbarcode = false;
            customazationText.isvolcano = false;
            customazationText.isfullThrotel = false;
            customazationText.musicType = CustomazationMessages.MusicType.Intense;
        }

        #region update functions
        /// <summary>
        /// Runs once per frame for the customization menu. With no transformation running it reads
        /// one command and, for anything but None or Return, moves the highlight. While
        /// isTranformationAction is set, input is not read and the running animation advances
        /// instead.
        /// </summary>
        public static void UpdateMenu_Customazation(bool isDemo, GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                //if not action is occuring, then get a new action
                command = GetSelectCommands();

                switch (command)
                {
                    // A frame with no command changes nothing.
                    case SelectCommands.None:
                        break;
                    // Return only spawns the exit text and leaves the highlight where it is;
                    // GetNextScreen_Customazation then picks Difficulty.
                    case SelectCommands.Return:
                        {
                            //tell HUD to prepare for the shutdown of HUD
                            CreatePoofyText_Customazation();
                        }
                        break;
                    default:
                        // OK on StartGame spawns the exit text but, unlike Return, still falls
                        // through to the recoloring steps below.
                        if (command == SelectCommands.OK && activeButton_Customazation == CustomazationButtons.StartGame)
                        {
                            //tell HUD to prepare for the shutdown of HUD
                            CreatePoofyText_Customazation();
                        }

                        //first get the initial colors of everything
                        GetInitialToNonActiveColor_Customazation();

                        // The five buttons named here are usable in demo mode and keep the normal
                        // colors. Any other button in demo mode is dimmed with the
                        // not-in-full-version variant instead, both when it loses the highlight
                        // here and when it gains it below.
                        if (!isDemo || activeButton_Customazation == CustomazationButtons.StartGame || activeButton_Customazation == CustomazationButtons.Music || activeButton_Customazation == CustomazationButtons.Scrolling || activeButton_Customazation == CustomazationButtons.TechnoColor || activeButton_Customazation == CustomazationButtons.Warping)
                        {
                            SetWordColor_Customazation(activeButton_Customazation, nonActiveColor);
                        }
                        else
                        {
                            SetWordColor_Customazation(activeButton_Customazation, nonActiveNotInFullVersion);
                        }

                        // Stores the just-set non-active color as the end color of the fade for
                        // the button losing focus. It must run after the SetWordColor call and
                        // before the active button changes, because it reads
                        // activeButton_Customazation.
                        GetFinalToNonActiveColor_Customazation(); //record this as the prev button

                        //set the active button
                        prevButton_Customazation = activeButton_Customazation;
                        // The next button depends on the command and on isDemo. If the border
                        // rectangle read before and after recoloring is the same,
                        // GetFinalToActiveColorRect_Customazation starts no animation and the new
                        // colors simply stand.
                        activeButton_Customazation = ChangeActiveButton_Customazation(activeButton_Customazation, command, isDemo);

                        //get initial colors and borderword
                        GetInitialToActiveColorRect_Customazation(); //first ask the rect trans what the color of this thing is


                        // Same availability test as above, now applied to the newly active button,
                        // so a button outside the demo set is highlighted with
                        // activeNotInFullVersion.
                        if (!isDemo || activeButton_Customazation == CustomazationButtons.StartGame || activeButton_Customazation == CustomazationButtons.Music || activeButton_Customazation == CustomazationButtons.Scrolling || activeButton_Customazation == CustomazationButtons.TechnoColor || activeButton_Customazation == CustomazationButtons.Warping)
                        {
                            SetWordColor_Customazation(activeButton_Customazation, activeColor);
                        }
                        else
                        {
                            SetWordColor_Customazation(activeButton_Customazation, activeNotInFullVersion);
                        }

                        // Reads the end color and border rectangle after the new highlight is
                        // applied, and starts a transformation only if the rectangle moved.
                        GetFinalToActiveColorRect_Customazation(); //then set this color to active;
                        break;
                }
            }
            else //otherwise continue with the running ation
            {
                // While animating, all input is ignored; commands are read again once
                // isTranformationAction is cleared.
                UpdateTranfomationAction_Customazation(gameTime);
            }
        }

        /// <summary>
        /// Applies one in-between frame. The button losing focus gets the color from
        /// GetTransToNonActiveColor, the one gaining it gets GetTransToActiveColor, and the border
        /// word is confined to the rectangle from GetTransBorderRect. It uses the color-only
        /// setter, so the border word is not reassigned mid-animation.
        /// </summary>
        private static void UpdateTransformValues_Customazation()
        {
            SetTransformWordColor_Customazation(prevButton_Customazation, GetTransToNonActiveColor());
            SetTransformWordColor_Customazation(activeButton_Customazation, GetTransToActiveColor());

            customazationText.borderWord.ConfineWord(GetTransBorderRect());

            // After each ConfineWord call, getRows is run and length is refreshed from getLength.
            customazationText.borderWord.getRows();
            customazationText.borderWord.length = customazationText.borderWord.getLength();
        }
        /// <summary>
        /// Runs right after StartTransformation and sets both buttons and the border back to the
        /// transformation's initial values. UpdateMenu_Customazation has already applied the final
        /// colors by then, so without this step the first frame would show the end state.
        /// </summary>
        private static void StartTransformValues_Customazation()
        {
            SetWordColor_Customazation(prevButton_Customazation, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_Customazation(activeButton_Customazation, HUDTransformations.toActiveColor.initalColor);

            customazationText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
        }
        /// <summary>
        /// Snaps both buttons and the border to the final values when the transformation ends, so
        /// the last frame lands exactly on the end state whatever the last in-between value was.
        /// </summary>
        private static void EndTransformValues_Customazation()
        {
            SetWordColor_Customazation(prevButton_Customazation, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_Customazation(activeButton_Customazation, HUDTransformations.toActiveColor.finalColor);

            customazationText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }
        #region GetFinal/Initial functions
        /// <summary>
        /// Second half of the active-side capture: stores the new button's color as
        /// destToActiveColor and the border rectangle as destBorderRect. A transformation starts
        /// only when that rectangle differs from prevBorderRect. If the border has not moved, the
        /// colors stay at their final values and no animation runs.
        /// </summary>
        private static void GetFinalToActiveColorRect_Customazation()
        {
            destToActiveColor = GetWordColor_Customazation(activeButton_Customazation);
            destBorderRect = customazationText.borderWord.GetBorder();

            //make and capture a rect trans if the actives changed
            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();

                //set the values just after the action to the transrect
                StartTransformValues_Customazation();
            }
        }
        /// <summary>
        /// Must run after the old button is set non-active and the active button has changed, but
        /// before the new button is recolored. It reads the new button's current color as the start
        /// of its fade-in, and the border rectangle as it stands before the new highlight, as the
        /// start of the border move.
        /// </summary>
        private static void GetInitialToActiveColorRect_Customazation()
        {
            //get the initial color and border values
            curToActiveColor = GetWordColor_Customazation(activeButton_Customazation);
            prevBorderRect = customazationText.borderWord.GetBorder();
        }
        /// <summary>
        /// Reads activeButton_Customazation while it still names the button losing focus, which is
        /// why UpdateMenu_Customazation calls it before changing the active button.
        /// </summary>
        private static void GetFinalToNonActiveColor_Customazation()
        {
            destToNonActiveColor = GetWordColor_Customazation(activeButton_Customazation);
        }
        /// <summary>
        /// Called before the button losing focus is recolored, so the value stored is the color it
        /// had while highlighted.
        /// </summary>
        private static void GetInitialToNonActiveColor_Customazation()
        {
            curToNonActiveColor = GetWordColor_Customazation(activeButton_Customazation);
        }
        #endregion

        /// <summary>
        /// Advances the shared transformation by one frame. It then applies the final values if the
        /// transformation has just finished, or the in-between values if it is still running.
        /// </summary>
        private static void UpdateTranfomationAction_Customazation(GameTime gameTime)
        {
            UpdateTransformation(gameTime);

            if (!isTranformationAction)
            {
                //set the values when the transaction is over
                EndTransformValues_Customazation();
            }
            else
            {
                //replace the word with the transaction words
                UpdateTransformValues_Customazation();
            }
        }

        /// <summary>
        /// Spawns poofy text from the active word when the customization menu is about to be left:
        /// for StartGame, or for Return from any button. It raises isChangeScreenAction, which
        /// GetNextScreen_Customazation later clears.
        /// </summary>
        private static void CreatePoofyText_Customazation()
        {
            if (activeButton_Customazation == CustomazationButtons.StartGame || command == SelectCommands.Return)
            {
                // The fade starts from the word's current color and ends red for Return or green
                // for OK; any other command keeps the current color as the end color.
                Color endColor = GetWordColor_Customazation(activeButton_Customazation);
                isChangeScreenAction = true;

                switch (command)
                {
                    case SelectCommands.Return:
                        endColor = Color.Red;
                        break;
                    case SelectCommands.OK:
                        endColor = Color.Green;
                        break;
                }

                // The word object itself is handed over as the poofy text source, together with
                // the shared count and life settings.
                MessageClass.MakePoofyText(GetPoofyWord_Customazation(activeButton_Customazation), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_Customazation(activeButton_Customazation), endColor);
            }
        }
        #endregion
        #endregion

        #region Pause functions
        #region active button functions
        /// <summary>
        /// Moves the pause highlight. Up and Down cycle through Resume, Restart, Settings and
        /// EndGame and wrap around; for example Up on Resume gives EndGame. OK on Restart or
        /// EndGame opens that action's yes/no warning with the yes word selected. Inside a warning,
        /// Left and Right switch between yes and no, and Return, or OK on no, goes back to the
        /// button that opened it. Any other pair keeps the current button.
        /// </summary>
        static private PauseButtons ChangeActiveButton_Pause(PauseButtons activeButton, SelectCommands command)
        {
            PauseButtons retValue = activeButton;

            switch (activeButton)
            {
                case PauseButtons.Resume:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = PauseButtons.EndGame;
                            break;
                        case SelectCommands.Down:
                            retValue = PauseButtons.Restart;
                            break;
                    }
                    break;
                case PauseButtons.Restart:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = PauseButtons.Resume;
                            break;
                        case SelectCommands.Down:
                            retValue = PauseButtons.Settings;
                            break;
                        // OK here does not leave the menu but moves into the restart warning;
                        // CheckChangingScreenAction_Pause returns false for this pair, so the
                        // highlight change goes ahead.
                        case SelectCommands.OK:
                            retValue = PauseButtons.RestartWarning_OK;
                            break;
                    }
                    break;
                case PauseButtons.Settings:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = PauseButtons.Restart;
                            break;
                        case SelectCommands.Down:
                            retValue = PauseButtons.EndGame;
                            break;
                    }
                    break;
                case PauseButtons.EndGame:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = PauseButtons.Settings;
                            break;
                        case SelectCommands.Down:
                            retValue = PauseButtons.Resume;
                            break;
                        // As with Restart, OK opens the end-game warning on its yes word instead
                        // of leaving.
                        case SelectCommands.OK:
                            retValue = PauseButtons.EndGameWarning_OK;
                            break;
                    }
                    break;
                // OK on the yes word has no case here and keeps the button; leaving the menu for
                // it is decided by GetNextScreen_Pause.
                case PauseButtons.EndGameWarning_OK:
                    switch (command)
                    {
                        case SelectCommands.Right:
                            retValue = PauseButtons.EndGameWarning_Cancle;
                            break;
                        case SelectCommands.Return:
                            retValue = PauseButtons.EndGame;
                            break;
                    }
                    break;
                case PauseButtons.EndGameWarning_Cancle:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            retValue = PauseButtons.EndGameWarning_OK;
                            break;
                        case SelectCommands.Return:
                            retValue = PauseButtons.EndGame;
                            break;
                        // Choosing no closes the warning by going back to EndGame, the same as
                        // Return.
                        case SelectCommands.OK:
                            retValue = PauseButtons.EndGame;
                            break;
                    }
                    break;
                case PauseButtons.RestartWarning_OK:
                    switch (command)
                    {
                        case SelectCommands.Right:
                            retValue = PauseButtons.RestartWarning_Cancle;
                            break;
                        case SelectCommands.Return:
                            retValue = PauseButtons.Restart;
                            break;
                    }
                    break;
                case PauseButtons.RestartWarning_Cancle:
                    switch (command)
                    {
                        case SelectCommands.Left:
                            retValue = PauseButtons.RestartWarning_OK;
                            break;
                        case SelectCommands.Return:
                            retValue = PauseButtons.Restart;
                            break;
                        case SelectCommands.OK:
                            // Cancelling the restart warning lands on Restart again, mirroring the
                            // end-game warning.
                            retValue = PauseButtons.Restart;
                            break;
                    }
                    break;
                default:
                    break;
            }
            return retValue;
        }
        #endregion
        /// <summary>
        /// Maps the pause highlight and the last command to the next screen. Return from any of the
        /// four main buttons gives GAME. OK on Resume gives GAME, OK on Settings gives Settings, OK
        /// on the end-game yes gives MainMenu and OK on the restart yes gives GAME. Each pair that
        /// returns a fixed screen is exactly a pair for which CheckChangingScreenAction_Pause
        /// returns true, and both no buttons always keep curScreen.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_Pause(Game1.CurrentUpdateScreen curScreen)
        {
            // Consumes the flag that CreatePoofyText_Pause raised.
            isChangeScreenAction = false;

            switch (activeButton_Pause)
            {
                case PauseButtons.Resume:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.GAME;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.GAME;
                        default:
                            return curScreen;
                    }
                // OK on Restart keeps curScreen because it only opens the restart warning.
                case PauseButtons.Restart:
                    switch (command)
                    {
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.GAME;
                        default:
                            return curScreen;
                    }
                case PauseButtons.Settings:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.Settings;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.GAME;
                        default:
                            return curScreen;
                    }
                // OK on EndGame likewise keeps curScreen and only opens its warning.
                case PauseButtons.EndGame:
                    switch (command)
                    {
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.GAME;
                        default:
                            return curScreen;
                    }
                // Only OK leaves from the yes word. Return there keeps curScreen while
                // ChangeActiveButton_Pause sends the highlight back to EndGame.
                case PauseButtons.EndGameWarning_OK:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.MainMenu;
                        default:
                            return curScreen;
                    }
                case PauseButtons.RestartWarning_OK:
                    switch (command)
                    {
                        // Gives GAME, the same value as resuming, so this method alone does not
                        // tell a restart from a resume.
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.GAME;
                        default:
                            return curScreen;
                    }
                default:
                    break;
            }
            return curScreen;
        }
        #region set word functions
        /// <summary>
        /// Sets a pause word's color and, when the color is activeColor or activeNotInFullVersion,
        /// makes that word the border word, so the highlight border follows the active button. A
        /// non-active color never moves the border, so the border still surrounds the old button
        /// when prevBorderRect is read.
        /// </summary>
        static private void SetWordColor_Pause(PauseButtons button, Color WordColor)
        {
            bool isActive = (WordColor == activeColor || WordColor == activeNotInFullVersion);

            switch (button)
            {
                case PauseButtons.Resume:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.resume;
                    }
                    pauseText.resume.color = WordColor;
                    break;
                case PauseButtons.Restart:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.restart;
                    }
                    pauseText.restart.color = WordColor;
                    break;
                case PauseButtons.Settings:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.settings;
                    }
                    pauseText.settings.color = WordColor;
                    break;
                case PauseButtons.EndGame:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.endgame;
                    }
                    pauseText.endgame.color = WordColor;
                    break;
                // The end-game and restart warnings share the warningNo and warningYes words, so a
                // button from either warning recolors the same word.
                case PauseButtons.EndGameWarning_Cancle:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.warningNo;
                    }
                    pauseText.warningNo.color = WordColor;
                    break;
                case PauseButtons.EndGameWarning_OK:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.warningYes;
                    }
                    pauseText.warningYes.color = WordColor;
                    break;
                case PauseButtons.RestartWarning_Cancle:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.warningNo;
                    }
                    pauseText.warningNo.color = WordColor;
                    break;
                case PauseButtons.RestartWarning_OK:
                    if (isActive)
                    {
                        pauseText.borderWord = pauseText.warningYes;
                    }
                    pauseText.warningYes.color = WordColor;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the color of the word behind a pause button; values outside the listed cases
        /// return White.
        /// </summary>
        static private Color GetWordColor_Pause(PauseButtons button)
        {
            switch (button)
            {
                case PauseButtons.Resume:
                    return pauseText.resume.color;
                case PauseButtons.Restart:
                    return pauseText.restart.color;
                case PauseButtons.Settings:
                    return pauseText.settings.color;
                case PauseButtons.EndGame:
                    return pauseText.endgame.color;
                case PauseButtons.EndGameWarning_Cancle:
                    return pauseText.warningNo.color;
                case PauseButtons.EndGameWarning_OK:
                    return pauseText.warningYes.color;
                case PauseButtons.RestartWarning_Cancle:
                    return pauseText.warningNo.color;
                case PauseButtons.RestartWarning_OK:
                    return pauseText.warningYes.color;
                default:
                    return Color.White;
            }
        }
        #endregion

        #region transform secific functions
        /// <summary>
        /// Color-only setter for in-between animation frames. Unlike SetWordColor_Pause it never
        /// reassigns the border word, so the border stays confined to the animated rectangle.
        /// </summary>
        static private void SetTransformWordColor_Pause(PauseButtons button, Color WordColor)
        {
            switch (button)
            {
                case PauseButtons.Resume:
                    pauseText.resume.color = WordColor;
                    break;
                case PauseButtons.Restart:
                    pauseText.restart.color = WordColor;
                    break;
                case PauseButtons.Settings:
                    pauseText.settings.color = WordColor;
                    break;
                case PauseButtons.EndGame:
                    pauseText.endgame.color = WordColor;
                    break;
                case PauseButtons.EndGameWarning_Cancle:
                    pauseText.warningNo.color = WordColor;
                    break;
                case PauseButtons.EndGameWarning_OK:
                    pauseText.warningYes.color = WordColor;
                    break;
                case PauseButtons.RestartWarning_Cancle:
                    pauseText.warningNo.color = WordColor;
                    break;
                case PauseButtons.RestartWarning_OK:
                    pauseText.warningYes.color = WordColor;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the word used as the poofy text source; values outside the listed cases fall
        /// back to the Resume word.
        /// </summary>
        static private Words GetPoofyWord_Pause(PauseButtons button)
        {
            switch (button)
            {
                case PauseButtons.Resume:
                    return pauseText.resume;
                case PauseButtons.Restart:
                    return pauseText.restart;
                case PauseButtons.Settings:
                    return pauseText.settings;
                case PauseButtons.EndGame:
                    return pauseText.endgame;
                case PauseButtons.EndGameWarning_Cancle:
                    return pauseText.warningNo;
                case PauseButtons.EndGameWarning_OK:
                    return pauseText.warningYes;
                case PauseButtons.RestartWarning_Cancle:
                    return pauseText.warningNo;
                case PauseButtons.RestartWarning_OK:
                    return pauseText.warningYes;
                default:
                    return pauseText.resume;
            }
        }
        #endregion

        #region pause update functions
        /// <summary>
        /// Brings the pause menu to its entry state with Resume highlighted and every other word
        /// non-active. Because SetWordColor_Pause receives activeColor for Resume, the border word
        /// also moves back to Resume.
        /// </summary>
        public static void ResetGotoScreen_Pause()
        {
            prevButton_Pause = activeButton_Pause;
            activeButton_Pause = PauseButtons.Resume;

            SetWordColor_Pause(PauseButtons.Resume, activeColor);
            SetWordColor_Pause(PauseButtons.Restart, nonActiveColor);
            SetWordColor_Pause(PauseButtons.Settings, nonActiveColor);
            SetWordColor_Pause(PauseButtons.EndGame, nonActiveColor);
            // Both warning pairs are reset even though they share words, leaving warningNo and
            // warningYes non-active.
            SetWordColor_Pause(PauseButtons.EndGameWarning_Cancle, nonActiveColor);
            SetWordColor_Pause(PauseButtons.EndGameWarning_OK, nonActiveColor);
            SetWordColor_Pause(PauseButtons.RestartWarning_Cancle, nonActiveColor);
            SetWordColor_Pause(PauseButtons.RestartWarning_OK, nonActiveColor);
        }
        /// <summary>
        /// Per-frame pause menu update. OK and Return first spawn poofy text and then ask
        /// CheckChangingScreenAction_Pause whether the screen is about to change. If so, the
        /// highlight is left alone for the exit; otherwise the command moves the highlight like any
        /// other command.
        /// </summary>
        public static void UpdateMenu_Pause(GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                //if not action is occuring, then get a new action
                command = GetSelectCommands();

                switch (command)
                {
                    case SelectCommands.None:
                        break;
                    default:
                        // Poofy text is made for every OK or Return, including Restart and
                        // EndGame, where the check below is false and only the highlight moves
                        // into the warning.
                        if (command == SelectCommands.OK)
                        {
                            //tell HUD to prepare for the shutdown of HUD
                            CreatePoofyText_Pause();

                            //stop animation if a change screen action is about to occur
                            isChangeScreenAction = CheckChangingScreenAction_Pause();
                            // The check overwrites the true value that CreatePoofyText_Pause just
                            // set, so the flag stays raised only for pairs that leave the screen.
                            if (isChangeScreenAction) break;
                        }
                        else if (command == SelectCommands.Return)
                        {
                            //tell HUD to prepare for the shutdown of HUD
                            CreatePoofyText_Pause();

                            //stop animation if a change screen action is about to occur
                            isChangeScreenAction = CheckChangingScreenAction_Pause();
                            // For example, Return on EndGameWarning_OK is not an exit, so the flag
                            // drops to false and the highlight goes back to EndGame below.
                            if (isChangeScreenAction) break;
                        }

                        //first get the initial colors of everything
                        GetInitialToNonActiveColor_Pause();
                        // The pause menu has no demo variant, so only the plain non-active and
                        // active colors are used.
                        SetWordColor_Pause(activeButton_Pause, nonActiveColor);
                        GetFinalToNonActiveColor_Pause(); //record this as the prev button

                        //set the active button
                        prevButton_Pause = activeButton_Pause;
                        // For example, Up on Resume gives EndGame; the border then moves from the
                        // Resume word to the EndGame word, and an animation starts.
                        activeButton_Pause = ChangeActiveButton_Pause(activeButton_Pause, command);

                        //get initial colors and borderword
                        GetInitialToActiveColorRect_Pause(); //first ask the rect trans what the color of this thing is
                        SetWordColor_Pause(activeButton_Pause, activeColor);
                        GetFinalToActiveColorRect_Pause(); //then set this color to active;

                        break;
                }
            }
            else //otherwise continue with the running ation
            {
                UpdateTranfomationAction_Pause(gameTime);
            }
        }

        /// <summary>
        /// Tells whether the current command on the current pause button will leave the pause
        /// screen. OK exits from Resume, Settings and either warning's yes; Return exits from
        /// Resume, Restart, Settings and EndGame. Everything else is false, including None and both
        /// no buttons.
        /// </summary>
        public static bool CheckChangingScreenAction_Pause()
        {
            switch (command)
            {
                case SelectCommands.None:
                    return false;
                case SelectCommands.OK:
                    switch (activeButton_Pause)
                    {
                        case PauseButtons.EndGameWarning_OK:
                            return true;
                        case PauseButtons.RestartWarning_OK:
                            return true;
                        case PauseButtons.Settings:
                            return true;
                        case PauseButtons.Resume:
                            return true;
                        default:
                            return false;
                    }
                case SelectCommands.Return:
                    switch (activeButton_Pause)
                    {
                        case PauseButtons.EndGame:
                            return true;
                        case PauseButtons.Restart:
                            return true;
                        case PauseButtons.Resume:
                            return true;
                        case PauseButtons.Settings:
                            return true;
                        default:
                            return false;
                    }
            }
            return false;
        }
        /// <summary>
        /// One in-between frame for the pause menu, with the same steps as the customization
        /// version, applied to pauseText.
        /// </summary>
        private static void UpdateTransformValues_Pause()
        {
            SetTransformWordColor_Pause(prevButton_Pause, GetTransToNonActiveColor());
            SetTransformWordColor_Pause(activeButton_Pause, GetTransToActiveColor());

            pauseText.borderWord.ConfineWord(GetTransBorderRect());

            pauseText.borderWord.getRows();
            pauseText.borderWord.length = pauseText.borderWord.getLength();
        }
        /// <summary>
        /// Resets both buttons and the border to the transformation's initial values right after it
        /// starts, undoing the final colors already set by UpdateMenu_Pause.
        /// </summary>
        private static void StartTransformValues_Pause()
        {
            SetWordColor_Pause(prevButton_Pause, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_Pause(activeButton_Pause, HUDTransformations.toActiveColor.initalColor);

            pauseText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
        }
        /// <summary>
        /// Snaps the pause words and border to their final values on the frame the transformation
        /// ends.
        /// </summary>
        private static void EndTransformValues_Pause()
        {
            SetWordColor_Pause(prevButton_Pause, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_Pause(activeButton_Pause, HUDTransformations.toActiveColor.finalColor);

            pauseText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }
        #region GetFinal/Initial functions
        /// <summary>
        /// A transformation starts only when the border rectangle differs from prevBorderRect. For
        /// example, Left on Resume keeps Resume active and the border in place, so the colors
        /// simply stay at their final values.
        /// </summary>
        private static void GetFinalToActiveColorRect_Pause()
        {
            destToActiveColor = GetWordColor_Pause(activeButton_Pause);
            destBorderRect = pauseText.borderWord.GetBorder();

            //make and capture a rect trans if the actives changed
            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();

                //set the values just after the action to the transrect
                StartTransformValues_Pause();
            }
        }
        /// <summary>
        /// Reads the border while it still surrounds the button losing focus, because setting a
        /// non-active color does not move the border word.
        /// </summary>
        private static void GetInitialToActiveColorRect_Pause()
        {
            //get the initial color and border values
            curToActiveColor = GetWordColor_Pause(activeButton_Pause);
            prevBorderRect = pauseText.borderWord.GetBorder();
        }
        /// <summary>
        /// Reads activeButton_Pause before it changes, so it stores the non-active color just given
        /// to the button losing focus.
        /// </summary>
        private static void GetFinalToNonActiveColor_Pause()
        {
            destToNonActiveColor = GetWordColor_Pause(activeButton_Pause);
        }
        /// <summary>
        /// Runs before the outgoing button is recolored, storing the color it had while highlighted
        /// as the start of its fade-out.
        /// </summary>
        private static void GetInitialToNonActiveColor_Pause()
        {
            curToNonActiveColor = GetWordColor_Pause(activeButton_Pause);
        }
        #endregion
        /// <summary>
        /// Advances the shared transformation one frame, then applies the pause menu's final values
        /// on the frame it ends and in-between values otherwise.
        /// </summary>
        private static void UpdateTranfomationAction_Pause(GameTime gameTime)
        {
            UpdateTransformation(gameTime);

            if (!isTranformationAction)
            {
                //set the values when the transaction is over
                EndTransformValues_Pause();
            }
            else
            {
                //replace the word with the transaction words
                UpdateTransformValues_Pause();
            }
        }
        /// <summary>
        /// Unlike the customization version, this has no guard: it always spawns poofy text and
        /// raises isChangeScreenAction, and UpdateMenu_Pause then resets the flag from
        /// CheckChangingScreenAction_Pause.
        /// </summary>
        private static void CreatePoofyText_Pause()
        {
            Color endColor = GetWordColor_Pause(activeButton_Pause);
            isChangeScreenAction = true;
            // The end color is red for Return and green for OK; any other command keeps the word's
            // own color.
            switch (command)
            {
                case SelectCommands.Return:
                    endColor = Color.Red;
                    break;
                case SelectCommands.OK:
                    endColor = Color.Green;
                    break;
            }

            MessageClass.MakePoofyText(GetPoofyWord_Pause(activeButton_Pause), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_Pause(activeButton_Pause), endColor);
        }
        #endregion
        #endregion

        #region GameMode functions

        #region active button functions
        /// <summary>
        /// The game-mode highlight cycles Classic, Ballzooka, WeponizerExtreme, Credits, SuprizeMe
        /// on Down and in reverse on Up, wrapping at both ends; for example Up on Classic gives
        /// SuprizeMe. Every other command, OK included, keeps the current button.
        /// </summary>
        static private GameModeButtons ChangeActiveButton_GameMode(GameModeButtons activeButton, SelectCommands command)
        {
            GameModeButtons retValue = activeButton;

            switch (activeButton)
            {
                case GameModeButtons.Classic:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = GameModeButtons.SuprizeMe;
                            break;
                        case SelectCommands.Down:
                            retValue = GameModeButtons.Ballzooka;
                            break;
                    }
                    break;
                case GameModeButtons.Ballzooka:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = GameModeButtons.Classic;
                            break;
                        case SelectCommands.Down:
                            retValue = GameModeButtons.WeponizerExtreme;
                            break;
                    }
                    break;
                case GameModeButtons.WeponizerExtreme:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = GameModeButtons.Ballzooka;
                            break;
                        case SelectCommands.Down:
                            retValue = GameModeButtons.Credits;
                            break;
                    }
                    break;
                case GameModeButtons.Credits:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = GameModeButtons.WeponizerExtreme;
                            break;
                        case SelectCommands.Down:
                            retValue = GameModeButtons.SuprizeMe;
                            break;
                    }
                    break;
                case GameModeButtons.SuprizeMe:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            retValue = GameModeButtons.Credits;
                            break;
                        case SelectCommands.Down:
                            retValue = GameModeButtons.Classic;
                            break;
                    }
                    break;
                default:
                    break;
            }
            return retValue;
        }
        #endregion

        #region set word functions
        /// <summary>
        /// Same rule as SetWordColor_Pause: an active color moves the game-mode border word onto
        /// this button, while a non-active color only recolors it.
        /// </summary>
        static private void SetWordColor_GameMode(GameModeButtons button, Color WordColor)
        {
            bool isActive = (WordColor == activeColor || WordColor == activeNotInFullVersion);

            switch (button)
            {
                case GameModeButtons.Classic:
                    if (isActive)
                    {
                        gameModeText.borderWord = gameModeText.classic;
                    }
                    gameModeText.classic.color = WordColor;
                    break;
                case GameModeButtons.Ballzooka:
                    if (isActive)
                    {
                        gameModeText.borderWord = gameModeText.Ballzooka;
                    }
                    gameModeText.Ballzooka.color = WordColor;
                    break;
                case GameModeButtons.WeponizerExtreme:
                    if (isActive)
                    {
                        gameModeText.borderWord = gameModeText.WeponizerExtreme;
                    }
                    gameModeText.WeponizerExtreme.color = WordColor;
                    break;
                case GameModeButtons.Credits:
                    if (isActive)
                    {
                        gameModeText.borderWord = gameModeText.credits;
                    }
                    gameModeText.credits.color = WordColor;
                    break;
                case GameModeButtons.SuprizeMe:
                    if (isActive)
                    {
                        gameModeText.borderWord = gameModeText.suprize;
                    }
                    gameModeText.suprize.color = WordColor;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion
    }
}
