/*
 * Drives the options menu and the high-score menu of the HUD. UpdateMenu_Options reads one select
 * command per frame while no transition is running. It moves the active options button and records
 * start and end colors and border rectangles in shared fields, and when the border moved it starts
 * a transition that later frames animate through UpdateTranfomationAction_Options.
 * GetNextScreen_Options turns the active options button and the last command into the next screen.
 * The high-score part maps its ten buttons to words and colors, and moves between them along a
 * ring, or by jumping to and from the all-time entries when highScoreText.isFromData is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// Reads the current color of the Words object behind an options button, so callers can
        /// capture a button's color before and after it is recolored. Each OptionsButtons value
        /// listed maps to exactly one field of optionsText.
        /// </summary>
        private static Color GetWordColor_Options(OptionsButtons button)
        {
            switch (button)
            {
                case OptionsButtons.Audio_Main: return optionsText.heading_Sound.color;
                case OptionsButtons.Audio_Music: return optionsText.subHeading_SoundMusic.color;
                case OptionsButtons.Audio_SoundFX: return optionsText.subHeading_SoundSoundFX.color;
                case OptionsButtons.Controls_Main: return optionsText.heading_Controls.color;
                case OptionsButtons.Controls_InvertYAxis: return optionsText.subHeading_ControlsInvertYAxis.color;
                case OptionsButtons.Controls_Rumble: return optionsText.subHeading_ControlsRumble.color;

                case OptionsButtons.Display_Main: return optionsText.heading_Display.color;
                case OptionsButtons.Display_Size: return optionsText.subHeading_DisplaySize.color;
                case OptionsButtons.Display_Type: return optionsText.subHeading_DisplayType.color;

                case OptionsButtons.SaveOptions: return optionsText.change_Save.color;
                case OptionsButtons.ResetOptions: return optionsText.change_Reset.color;
                case OptionsButtons.DefaltOptinos: return optionsText.change_Defalt.color;
                case OptionsButtons.Back: return optionsText.change_Back.color;


                case OptionsButtons.BackWarningOK: return optionsText.word_OK.color;
                case OptionsButtons.SaveWarningOK: return optionsText.word_ContinueWithoutSaving.color;
                case OptionsButtons.SaveWarningChooseDevice: return optionsText.word_SelectDevice.color;
                case OptionsButtons.BackWarningCancel: return optionsText.word_Cancel.color;
            }

            // Any button not listed falls back to white rather than failing, so an unmapped button
            // starts its transitions from white.
            return Color.White;
        }
        /// <summary>
        /// Uses the same button-to-word mapping as GetWordColor_Options, but returns the Words
        /// object itself so CreatePoofyText_Options can hand it to MessageClass.MakePoofyText. Any
        /// new button must be added to both switches to stay consistent.
        /// </summary>
        private static Words GetPoofyWord_Options(OptionsButtons button)
        {
            switch (button)
            {
                case OptionsButtons.Audio_Main: return optionsText.heading_Sound;
                case OptionsButtons.Audio_Music: return optionsText.subHeading_SoundMusic;
                case OptionsButtons.Audio_SoundFX: return optionsText.subHeading_SoundSoundFX;
                case OptionsButtons.Controls_Main: return optionsText.heading_Controls;
                case OptionsButtons.Controls_InvertYAxis: return optionsText.subHeading_ControlsInvertYAxis;
                case OptionsButtons.Controls_Rumble: return optionsText.subHeading_ControlsRumble;

                case OptionsButtons.Display_Main: return optionsText.heading_Display;
                case OptionsButtons.Display_Size: return optionsText.subHeading_DisplaySize;
                case OptionsButtons.Display_Type: return optionsText.subHeading_DisplayType;

                case OptionsButtons.SaveOptions: return optionsText.change_Save;
                case OptionsButtons.ResetOptions: return optionsText.change_Reset;
                case OptionsButtons.DefaltOptinos: return optionsText.change_Defalt;
                case OptionsButtons.Back: return optionsText.change_Back;


                case OptionsButtons.BackWarningOK: return optionsText.word_OK;
                case OptionsButtons.SaveWarningOK: return optionsText.word_ContinueWithoutSaving;
                case OptionsButtons.SaveWarningChooseDevice: return optionsText.word_SelectDevice;
                case OptionsButtons.BackWarningCancel: return optionsText.word_Cancel;
            }

            // An unlisted button yields the Sound heading word, so the poofy effect would show
            // that heading instead.
            return optionsText.heading_Sound;
        }




        /// <summary>
        /// Decides the screen after an options command, using the activeButton_Options and command
        /// fields set by UpdateMenu_Options. Only three pairs leave the options screen, and each
        /// goes to Settings: SaveOptions with OK, BackWarningOK with OK, and SaveWarningOK with OK.
        /// Every other combination returns curScreen unchanged.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_Options(Game1.CurrentUpdateScreen curScreen)
        {
            // Clears the flag that CreatePoofyText_Options sets, so a screen change is handled
            // once per poofy action.
            isChangeScreenAction = false;

            switch (activeButton_Options)
            {

                case OptionsButtons.Audio_Main:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Audio_Music:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Audio_SoundFX:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Controls_Main:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Controls_InvertYAxis:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Controls_Rumble:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Display_Main:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Display_Size:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Display_Type:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;


                case OptionsButtons.SaveOptions:
                    switch (command)
                    {
                        // OK on SaveOptions leaves for Settings. UpdateMenu_Options has already
                        // called SetFileValuesToCurrent for this button.
                        case SelectCommands.OK: return Game1.CurrentUpdateScreen.Settings;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.ResetOptions:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.DefaltOptinos:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.Back:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;


            
                
                // This case has no break because both of its branches return.
                case OptionsButtons.BackWarningOK:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            // Confirming Back without saving restores the reset values into the
                            // current ones before leaving for Settings.
                            optionsText.SetCurrentValuesToReset();

                            return Game1.CurrentUpdateScreen.Settings;

                        // Return shares the default branch, so any command other than OK stays on
                        // the options screen.
                        case SelectCommands.Return:
                            
                        default:
                            return curScreen;
                    }
                case OptionsButtons.SaveWarningOK:
                    switch (command)
                    {
                        // OK on the continue-without-saving choice leaves for Settings without
                        // touching the option values.
                        case SelectCommands.OK: return Game1.CurrentUpdateScreen.Settings;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.SaveWarningChooseDevice:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;
                case OptionsButtons.BackWarningCancel:
                    switch (command)
                    {
                        case SelectCommands.OK: return curScreen;

                        case SelectCommands.Return: return curScreen;
                    }
                    break;

            
            }

            // Reached after a button case breaks for a command it does not list. Every path here,
            // including the final return, gives back curScreen.
            switch (command)
            {
                case SelectCommands.OK: return curScreen;

                case SelectCommands.Return: return curScreen;
            }
            

            return curScreen;
        }


        /// <summary>
        /// Runs on each frame of an active transition. It writes the interpolated colors into the
        /// previous and new buttons, then resizes the border around the active word.
        /// </summary>
        private static void UpdateTransformValues_Options()
        {
            // SetTransformWordColor_Options is used here instead of SetWordColor_Options, so the
            // per-frame colors go only to the two buttons involved.
            SetTransformWordColor_Options(prevButton_Options, GetTransToNonActiveColor());
            SetTransformWordColor_Options(activeButton_Options, GetTransToActiveColor());

            // After the border word is confined to the interpolated rectangle, its row layout and
            // length are recomputed from that new shape. Without this the drawn text would keep
            // the previous frame's layout.
            optionsText.borderWord.ConfineWord(GetTransBorderRect());
            optionsText.borderWord.getRows();
            optionsText.borderWord.length = optionsText.borderWord.getLength();

            
        }
        /// <summary>
        /// Puts the first frame of a transition in place: both buttons get their initial colors and
        /// the border gets the starting rectangle. GetFinalToActiveColorRect_Options calls it right
        /// after StartTransformation.
        /// </summary>
        private static void StartTransformValues_Options()
        {
            SetWordColor_Options(prevButton_Options, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_Options(activeButton_Options, HUDTransformations.toActiveColor.initalColor);

            optionsText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);

            
        }
        /// <summary>
        /// Snaps both buttons and the border to the final values once the transition has ended, so
        /// rounding in the interpolation cannot leave in-between colors behind.
        /// </summary>
        private static void EndTransformValues_Options()
        {
            SetWordColor_Options(prevButton_Options, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_Options(activeButton_Options, HUDTransformations.toActiveColor.finalColor);

            optionsText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Records the target color and border for the newly active button. A transition starts
        /// only when the border read here differs from prevBorderRect, which
        /// GetInitialToActiveColorRect_Options read before the button was recolored. If the command
        /// did not move the selection, the rectangles match and nothing animates.
        /// </summary>
        private static void GetFinalToActiveColorRect_Options()
        {
            destToActiveColor = GetWordColor_Options(activeButton_Options);
            destBorderRect = optionsText.borderWord.GetBorder();

            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();
                StartTransformValues_Options();
            }
        }
        /// <summary>
        /// Must run after the active button changes but before SetWordColor_Options gives it
        /// activeColor, so it captures the button's old color and the border rectangle from before
        /// the change.
        /// </summary>
        private static void GetInitialToActiveColorRect_Options()
        {
            curToActiveColor = GetWordColor_Options(activeButton_Options);
            prevBorderRect = optionsText.borderWord.GetBorder();
        }
        /// <summary>
        /// At this point activeButton_Options still holds the button being left, which has just
        /// been set to nonActiveColor. The destination fade color is therefore read back from that
        /// button.
        /// </summary>
        private static void GetFinalToNonActiveColor_Options()
        {
            destToNonActiveColor = GetWordColor_Options(activeButton_Options);
        }
        /// <summary>
        /// Runs before the departing button is recolored, so it captures the color that the
        /// fade-out starts from.
        /// </summary>
        private static void GetInitialToNonActiveColor_Options()
        {
            curToNonActiveColor = GetWordColor_Options(activeButton_Options);
        }




        /// <summary>
        /// Advances the shared transition timer. When UpdateTransformation has cleared
        /// isTranformationAction, it applies the end values once; otherwise it applies the
        /// interpolated values for this frame.
        /// </summary>
        private static void UpdateTranfomationAction_Options(GameTime gameTime)
        {
            UpdateTransformation(gameTime);

            if (!isTranformationAction)
            {
                EndTransformValues_Options();
            }
            else
            {


                UpdateTransformValues_Options();
            }
        }


        /// <summary>
        /// Launches the poofy text burst for the active options word and sets isChangeScreenAction,
        /// which GetNextScreen_Options clears again.
        /// </summary>
        private static void CreatePoofyText_Options()
        {
            Color toPosit = GetWordColor_Options(activeButton_Options);
            isChangeScreenAction = true;

            // The burst fades from the word's current color to red for Return or green for OK. For
            // any other command the end color equals the start color. For example, OK on
            // SaveOptions fades the Save word from its color to green.
            switch (command)
            {
                case SelectCommands.Return: toPosit = Color.Red; break;
                case SelectCommands.OK: toPosit = Color.Green; break;
            }

            
            
            // Passes the Words object, the HUD burst count and lifetime, and the start and end
            // colors, in that order.
            MessageClass.MakePoofyText(
                GetPoofyWord_Options(activeButton_Options), HUDpoofyTextCount, 
                HUDpoofyTextLife, GetWordColor_Options(activeButton_Options),
                toPosit);
        }




        /// <summary>
        /// Per-frame entry point for the options menu. Input is read only while no transition is
        /// running; during a transition the frame only advances the animation, so commands cannot
        /// change the selection mid-fade.
        /// </summary>
        public static void UpdateMenu_Options(bool isDemo, GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                // The command is stored in the shared command field, which CreatePoofyText_Options
                // and GetNextScreen_Options read later.
                command = GetSelectCommands();

                switch (command)
                {
                    // With no command the frame changes nothing. Every other command, including
                    // Return, runs the recoloring steps below.
                    case SelectCommands.None:
                        break;

                    default:


                        // Only OK on the three leaving buttons makes poofy text here. They are the
                        // same three that GetNextScreen_Options sends to Settings.
                        if (command == SelectCommands.OK)
                        {
                            if (
                                activeButton_Options == OptionsButtons.SaveWarningOK ||
                                activeButton_Options == OptionsButtons.SaveOptions ||
                                activeButton_Options == OptionsButtons.BackWarningOK
                                )
                            {
                                if (activeButton_Options == OptionsButtons.SaveOptions)
                                {
                                    // Saving copies the current values to the file values first.
                                    // The poofy text appears only if optionsText.isSaveWarning is
                                    // still false after that call.
                                    optionsText.SetFileValuesToCurrent();
                                    if (!optionsText.isSaveWarning)
                                    {
                                        CreatePoofyText_Options();//for regular settings save
                                    }
                                }
                                else
                                {
                                    CreatePoofyText_Options();//for save without saving and back without saving
                                }

                            }
                        }

                        // The order matters. First capture the departing button's color, recolor
                        // it to nonActiveColor, and read that back as the fade target. Only then
                        // move the selection.
                        GetInitialToNonActiveColor_Options();
                        SetWordColor_Options(activeButton_Options, nonActiveColor);
                        GetFinalToNonActiveColor_Options();

                        // prevButton_Options keeps the departing button so the transition methods
                        // can fade it out.
                        prevButton_Options = activeButton_Options;

                        // ChangeActiveButton_Options picks the new button from the command. If it
                        // returns the same button, the border check below starts no transition.
                        activeButton_Options = ChangeActiveButton_Options(activeButton_Options, command, gameTime);

                        // Captures the new button's old color and border, applies activeColor,
                        // then reads the targets. GetFinalToActiveColorRect_Options starts the
                        // animation only when the border rectangle changed.
                        GetInitialToActiveColorRect_Options();
                        SetWordColor_Options(activeButton_Options, activeColor);
                        GetFinalToActiveColorRect_Options();


                        break;

                }



            }
            else
            {
                // While a transition is running, this is the only work done in the frame.
                UpdateTranfomationAction_Options(gameTime);
            }
        }




        /// <summary>
        /// Prepares the options screen for a fresh visit: selection returns to Audio_Music, the
        /// reset values are copied into the current values, and the save warning is cleared.
        /// </summary>
        public static void ResetGotoScreen_Options()
        {
            prevButton_Options = activeButton_Options;
            // prevButton_Options is set to the old selection first, so later transitions have a
            // valid previous button.
            activeButton_Options = OptionsButtons.Audio_Music;

            // Copies the stored reset values into the current values, so unsaved edits from an
            // earlier visit are dropped.
            optionsText.SetResetValuesToCurrent();

            // Audio_Music is the only button given activeColor. The other thirteen selectable
            // buttons get nonActiveColor; the three heading buttons are not recolored here.
            SetWordColor_Options(OptionsButtons.Audio_Music, activeColor);
            SetWordColor_Options(OptionsButtons.Audio_SoundFX, nonActiveColor);
            SetWordColor_Options(OptionsButtons.Controls_InvertYAxis, nonActiveColor);
            SetWordColor_Options(OptionsButtons.Controls_Rumble, nonActiveColor);
            SetWordColor_Options(OptionsButtons.Display_Size, nonActiveColor);
            SetWordColor_Options(OptionsButtons.Display_Type, nonActiveColor);
            SetWordColor_Options(OptionsButtons.ResetOptions, nonActiveColor);
            SetWordColor_Options(OptionsButtons.SaveOptions, nonActiveColor);
            SetWordColor_Options(OptionsButtons.DefaltOptinos, nonActiveColor);
            SetWordColor_Options(OptionsButtons.Back, nonActiveColor);

            // The warning-dialog buttons are also reset to nonActiveColor, so no highlight from a
            // previous warning carries over.
            SetWordColor_Options(OptionsButtons.BackWarningCancel, nonActiveColor);
            SetWordColor_Options(OptionsButtons.BackWarningOK, nonActiveColor);
            SetWordColor_Options(OptionsButtons.SaveWarningChooseDevice, nonActiveColor);
            SetWordColor_Options(OptionsButtons.SaveWarningOK, nonActiveColor);

            // With isSaveWarning false, the next SaveOptions press can make its poofy text again.
            optionsText.isSaveWarning = false;


        }

        






        /// <summary>
        /// Returns the high-score button that follows a command. Normal navigation runs when
        /// highScoreText.isFromData is false or the command is Up or Down. The ten buttons form two
        /// rows, HighScore and Statistics, each ordered AllTime, Classic, Balls, Bullets, Dev. Up
        /// and Down switch rows, Right and OK step forward, and Left steps back. Return is not
        /// handled there and leaves the button unchanged.
        /// </summary>
        private static HighScoreButtons ChangeActiveButton_HighScore(HighScoreButtons activeButton, SelectCommands command, bool isDemo)
        {
            HighScoreButtons newButton = activeButton;

            // When isFromData is true, Left, Right, OK and Return take the second branch instead.
            // Up and Down still use the grid.
            if (
                !highScoreText.isFromData ||
                ( command == SelectCommands.Up || command == SelectCommands.Down )
              )
            {
                switch (activeButton)
                {
                    case HighScoreButtons.HighScore_AllTime:
                        switch (command)
                        {
                            case SelectCommands.Up: break;

                            // Up on a top-row button does nothing, and Down on a bottom-row button
                            // does nothing. Rows do not wrap vertically.
                            case SelectCommands.Down: newButton = HighScoreButtons.Statistics_AllTime; break;

                            // Left from HighScore_AllTime goes to Statistics_Dev. Together with
                            // the other row-end links, this makes Left and Right walk one ring of
                            // all ten buttons.
                            case SelectCommands.Left: newButton = HighScoreButtons.Statistics_Dev; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.HighScore_Classic; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.HighScore_Classic; break;
                        }
                        break;
                    case HighScoreButtons.HighScore_Classic:
                        switch (command)
                        {
                            case SelectCommands.Up: break;

                            case SelectCommands.Down: newButton = HighScoreButtons.Statistics_Classic; break;

                            case SelectCommands.Left: newButton = HighScoreButtons.HighScore_AllTime; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.HighScore_Balls; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.HighScore_Balls; break;
                        }
                        break;
                    case HighScoreButtons.HighScore_Balls:
                        switch (command)
                        {
                            case SelectCommands.Up: break;

                            case SelectCommands.Down: newButton = HighScoreButtons.Statistics_Balls; break;

                            case SelectCommands.Left: newButton = HighScoreButtons.HighScore_Classic; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.HighScore_Bullets; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.HighScore_Bullets; break;
                        }
                        break;
                    case HighScoreButtons.HighScore_Bullets:
                        switch (command)
                        {
                            case SelectCommands.Up: break;

                            case SelectCommands.Down: newButton = HighScoreButtons.Statistics_Bullets; break;

                            case SelectCommands.Left: newButton = HighScoreButtons.HighScore_Balls; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.HighScore_Dev; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.HighScore_Dev; break;
                        }
                        break;
                    case HighScoreButtons.HighScore_Dev:
                        switch (command)
                        {
                            case SelectCommands.Up: break;

                            case SelectCommands.Down: newButton = HighScoreButtons.Statistics_Dev; break;

                            case SelectCommands.Left: newButton = HighScoreButtons.HighScore_Bullets; break;

                            // Right or OK at the end of the top row continues to the start of the
                            // bottom row.
                            case SelectCommands.Right: newButton = HighScoreButtons.Statistics_AllTime; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.Statistics_AllTime; break;
                        }
                        break;



                    case HighScoreButtons.Statistics_AllTime:
                        switch (command)
                        {
                            case SelectCommands.Up: newButton = HighScoreButtons.HighScore_AllTime; break;

                            case SelectCommands.Down: break;

                            case SelectCommands.Left: newButton = HighScoreButtons.HighScore_Dev; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.Statistics_Classic; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.Statistics_Classic; break;
                        }
                        break;
                    case HighScoreButtons.Statistics_Classic:
                        switch (command)
                        {
                            case SelectCommands.Up: newButton = HighScoreButtons.HighScore_Classic; break;

                            case SelectCommands.Down: break;

                            case SelectCommands.Left: newButton = HighScoreButtons.Statistics_AllTime; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.Statistics_Balls; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.Statistics_Balls; break;
                        }
                        break;
                    case HighScoreButtons.Statistics_Balls:
                        switch (command)
                        {
                            case SelectCommands.Up: newButton = HighScoreButtons.HighScore_Balls; break;

                            case SelectCommands.Down: break;

                            case SelectCommands.Left: newButton = HighScoreButtons.Statistics_Classic; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.Statistics_Bullets; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.Statistics_Bullets; break;
                        }
                        break;
                    case HighScoreButtons.Statistics_Bullets:
                        switch (command)
                        {
                            case SelectCommands.Up: newButton = HighScoreButtons.HighScore_Bullets; break;

                            case SelectCommands.Down: break;

                            case SelectCommands.Left: newButton = HighScoreButtons.Statistics_Balls; break;

                            case SelectCommands.Right: newButton = HighScoreButtons.Statistics_Dev; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.Statistics_Dev; break;
                        }
                        break;
                    case HighScoreButtons.Statistics_Dev:
                        switch (command)
                        {
                            case SelectCommands.Up: newButton = HighScoreButtons.HighScore_Dev; break;

                            case SelectCommands.Down: break;

                            case SelectCommands.Left: newButton = HighScoreButtons.Statistics_Bullets; break;

                            // Right or OK at the end of the bottom row wraps back to
                            // HighScore_AllTime, closing the ring.
                            case SelectCommands.Right: newButton = HighScoreButtons.HighScore_AllTime; break;

                            case SelectCommands.OK: newButton = HighScoreButtons.HighScore_AllTime; break;
                        }
                        break;
                }
            }
            else if(highScoreText.isFromData)
            {
                // Left or Return jumps back to the all-time entry of the same row, but only when
                // highScoreText.isAllTime is set and the button is not already an all-time entry.
                // These checks read the activeButton_HighScore field rather than the activeButton
                // argument.
                if(  (command == SelectCommands.Left || command == SelectCommands.Return)  && 
                     (activeButton_HighScore != HighScoreButtons.HighScore_AllTime && activeButton_HighScore != HighScoreButtons.Statistics_AllTime) &&
                     highScoreText.isAllTime )
                {
                    // Any Statistics button returns to Statistics_AllTime; any other button
                    // returns to HighScore_AllTime. For example, Left on Statistics_Classic gives
                    // Statistics_AllTime.
                    if (
                        activeButton_HighScore == HighScoreButtons.Statistics_Balls ||
                        activeButton_HighScore == HighScoreButtons.Statistics_Bullets ||
                        activeButton_HighScore == HighScoreButtons.Statistics_Classic ||
                        activeButton_HighScore == HighScoreButtons.Statistics_Dev
                        
                        )
                    {
                        newButton = HighScoreButtons.Statistics_AllTime;
                    }
                    else
                    {
                        newButton = HighScoreButtons.HighScore_AllTime;
                    }
                }
                else if ((command == SelectCommands.Right|| command == SelectCommands.OK) &&
                     (activeButton_HighScore == HighScoreButtons.HighScore_AllTime || activeButton_HighScore == HighScoreButtons.Statistics_AllTime)
                     )
                {
                    // Right or OK from HighScore_AllTime returns to whatever variantButton holds.
                    if (activeButton_HighScore == HighScoreButtons.HighScore_AllTime) //set back to correct button
                    {
                        newButton = variantButton;
                    }
                    else if(Game1.gameVariant == Game1.GameVariant.BallsOnly)
                    {
                        // From Statistics_AllTime, the target is the statistics entry for
                        // Game1.gameVariant: BallsOnly gives Statistics_Balls, BulletsOnly gives
                        // Statistics_Bullets, Classic gives Statistics_Classic, and any other
                        // variant gives Statistics_Dev.
                        newButton = HighScoreButtons.Statistics_Balls;
                    }
                    else if (Game1.gameVariant == Game1.GameVariant.BulletsOnly)
                    {
                        newButton = HighScoreButtons.Statistics_Bullets;
                    }
                    else if (Game1.gameVariant == Game1.GameVariant.Classic)
                    {
                        newButton = HighScoreButtons.Statistics_Classic;
                    }
                    else
                    {
                        newButton = HighScoreButtons.Statistics_Dev;
                    }
                }
            }


            // If no branch picked a new button, the input button is returned unchanged.
            return newButton;
        }
        /// <summary>
        /// Sets a high-score word's color. When that color is activeColor or
        /// activeNotInFullVersion, the word also becomes highScoreText.borderWord, so the border
        /// follows whichever button was last given an active color.
        /// </summary>
        private static void SetWordColor_HighScore(HighScoreButtons button, Color WordColor)
        {
            bool isFirst = false;
            // The test is exact color equality, so an interpolated color that is close to
            // activeColor does not move the border.
            if (WordColor == activeColor || WordColor == activeNotInFullVersion)
                isFirst = true;

            switch (button)
            {
                case HighScoreButtons.HighScore_AllTime:
                    if(isFirst)
                    {
                        // The border is reassigned before the color is written. Both happen in the
                        // same call, so the order has no visible effect.
                        highScoreText.borderWord = highScoreText.h_allTime;
                    }

                    highScoreText.h_allTime.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_AllTime:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.s_allTime;
                    }

                    highScoreText.s_allTime.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Classic:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.h_classic;
                    }

                    highScoreText.h_classic.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Classic:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.s_classic;
                    }

                    highScoreText.s_classic.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Balls:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.h_Ballzooka;
                    }

                    highScoreText.h_Ballzooka.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Balls:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.s_Ballzooka;
                    }

                    highScoreText.s_Ballzooka.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Bullets:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.h_WeponizerExtreme;
                    }

                    highScoreText.h_WeponizerExtreme.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Bullets:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.s_WeponizerExtreme;
                    }

                    highScoreText.s_WeponizerExtreme.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Dev:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.h_credits;
                    }

                    highScoreText.h_credits.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Dev:
                    if (isFirst)
                    {
                        highScoreText.borderWord = highScoreText.s_credits;
                    }

                    highScoreText.s_credits.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Same button-to-word mapping as SetWordColor_HighScore, but it only writes the color and
        /// never reassigns borderWord, even when the color equals activeColor.
        /// </summary>
        private static void SetTransformWordColor_HighScore(HighScoreButtons button, Color WordColor)
        {
            switch (button)
            {
                case HighScoreButtons.HighScore_AllTime:
                    highScoreText.h_allTime.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_AllTime:
                    highScoreText.s_allTime.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Classic:
                    highScoreText.h_classic.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Classic:
                    highScoreText.s_classic.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Balls:
                    highScoreText.h_Ballzooka.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Balls:
                    highScoreText.s_Ballzooka.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Bullets:
                    highScoreText.h_WeponizerExtreme.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Bullets:
                    highScoreText.s_WeponizerExtreme.color = WordColor;
                    break;
                case HighScoreButtons.HighScore_Dev:
                    highScoreText.h_credits.color = WordColor;
                    break;
                case HighScoreButtons.Statistics_Dev:
                    highScoreText.s_credits.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Reads a high-score word's current color, using the same mapping as the two setters
        /// above.
        /// </summary>
        private static Color GetWordColor_HighScore(HighScoreButtons button)
        {
            switch (button)
            {
                case HighScoreButtons.HighScore_AllTime: return highScoreText.h_allTime.color;
                case HighScoreButtons.Statistics_AllTime: return highScoreText.s_allTime.color;
                case HighScoreButtons.HighScore_Classic: return highScoreText.h_classic.color;
                case HighScoreButtons.Statistics_Classic: return highScoreText.s_classic.color;
                case HighScoreButtons.HighScore_Balls: return highScoreText.h_Ballzooka.color;
                case HighScoreButtons.Statistics_Balls: return highScoreText.s_Ballzooka.color;
                case HighScoreButtons.HighScore_Bullets: return highScoreText.h_WeponizerExtreme.color;
                case HighScoreButtons.Statistics_Bullets: return highScoreText.s_WeponizerExtreme.color;
                case HighScoreButtons.HighScore_Dev: return highScoreText.h_credits.color;
                case HighScoreButtons.Statistics_Dev: return highScoreText.s_credits.color;
            }

            // Any unlisted button reads as white.
            return Color.White;
        }
        /// <summary>
        /// Returns the Words object for a high-score button, in the same mapping as
        /// GetWordColor_HighScore.
        /// </summary>
        private static Words GetPoofyWord_HighScore(HighScoreButtons button)
        {
            switch (button)
            {
                case HighScoreButtons.HighScore_AllTime: return highScoreText.h_allTime;
                case HighScoreButtons.Statistics_AllTime: return highScoreText.s_allTime;
                case HighScoreButtons.HighScore_Classic: return highScoreText.h_classic;
                case HighScoreButtons.Statistics_Classic: return highScoreText.s_classic;
                case HighScoreButtons.HighScore_Balls: return highScoreText.h_Ballzooka;
                case HighScoreButtons.Statistics_Balls: return highScoreText.s_Ballzooka;
                case HighScoreButtons.HighScore_Bullets: return highScoreText.h_WeponizerExtreme;
                case HighScoreButtons.Statistics_Bullets: return highScoreText.s_WeponizerExtreme;
                case HighScoreButtons.HighScore_Dev: return highScoreText.h_credits;
                case HighScoreButtons.Statistics_Dev: return highScoreText.s_credits;
            }
            // Any unlisted button falls back to the all-time high-score word.
            return highScoreText.h_allTime;
        }

    }
}
