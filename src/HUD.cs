/*
 * Builds the on-screen menu overlay and turns controller commands into menu selection changes for
 * the main menu and the options screen. DrawHUD draws the background, then the text set for the
 * current screen, then any storage or purchase warning on top. Each frame, UpdateMenu_Main reads
 * one command through GetSelectCommands into the shared static field command. It then moves
 * activeButton_Main, recolours the old and new words, and moves borderWord onto the new word. When
 * the border rectangle changes, it starts a transformation, and while isTranformationAction is
 * set, input is ignored and the colours and border are eased instead. GetNextScreen_Main later
 * reads the same command and activeButton_Main to pick the next screen. The options screen uses
 * the same pattern through ChangeActiveButton_Options and SetWordColor_Options.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace HappyPong
{
    public static partial class HUD
    {
        #region Draw Functions
        /// <summary>
        /// Draws the whole HUD for one frame. DrawReadBk is drawn first under everything. Then
        /// comes exactly one screen's text, chosen by curUpdateScreen, and last any warning chosen
        /// by Game1.warningsToShow, so a warning always sits above the menu. Splash and Pause take
        /// no flag. MainMenu, HighScores, ChooseGameMode, Difficulty and Customazation receive
        /// isDemo. Settings, Options, Credits and HowToPlay receive isPlayingGame. A screen value
        /// with no case here draws only the background.
        /// </summary>
        public static void DrawHUD(Game1.CurrentUpdateScreen curUpdateScreen, SpriteBatch spriteBatch, bool isPlayingGame, bool isDemo)
        {
            DrawReadBk(spriteBatch);

            switch (curUpdateScreen)
            {
                case Game1.CurrentUpdateScreen.Splash:
                    splashText.DrawMenuMessages(spriteBatch);
                    break;
                case Game1.CurrentUpdateScreen.MainMenu:
                    mainMenuText.DrawMenuMessages(spriteBatch,isDemo);
                    break;
                case Game1.CurrentUpdateScreen.HighScores:
                    highScoreText.DrawMenuMessages(spriteBatch, isDemo);
                    break;
                case Game1.CurrentUpdateScreen.Settings:
                    settingsText.DrawMenuMessages(spriteBatch, isPlayingGame);
                    break;
                case Game1.CurrentUpdateScreen.Options:
                    optionsText.DrawMenuMessages(spriteBatch, isPlayingGame);
                    break;
                case Game1.CurrentUpdateScreen.Credits:
                    aboutText.DrawMenuMessages(spriteBatch,isPlayingGame);
                    break;
                case Game1.CurrentUpdateScreen.HowToPlay:
                    howToPlayText.DrawMenuMessages(spriteBatch,isPlayingGame);
                    break;
                case Game1.CurrentUpdateScreen.Pause:
                    pauseText.DrawMenuMessages(spriteBatch);
                    break;
                case Game1.CurrentUpdateScreen.ChooseGameMode:
                    gameModeText.DrawMenuMessages(spriteBatch,isDemo);
                    break;
                case Game1.CurrentUpdateScreen.Difficulty:
                    difficultyText.DrawMenuMessages(spriteBatch, isDemo);
                    break;
                case Game1.CurrentUpdateScreen.Customazation:
                    customazationText.DrawMenuMessages(spriteBatch, isDemo);
                    break;
            }



            // The warning overlay is independent of the screen switch above. A warning state with
            // no case here adds nothing.
            switch (Game1.warningsToShow)
            {
                case Game1.WarningState.NoDevice:
                    // The NoDevice warning is skipped only when all three hold: a storage device
                    // exists, it is connected, and Game1.curUpdateScreen (the static field, not
                    // the curUpdateScreen parameter) is Splash. In every other case, for example a
                    // connected device on the MainMenu screen, the warning is still drawn.
                    if (Game1.StorageDevice != null && Game1.StorageDevice.IsConnected && Game1.curUpdateScreen == Game1.CurrentUpdateScreen.Splash) { }
                    else
                    {
                        // Two more DrawReadBk passes are drawn over the menu text before the
                        // warning, so the warning is layered on top of the screen already drawn.
                        DrawReadBk(spriteBatch);
                        DrawReadBk(spriteBatch);
                        Game1.storageWarning.DrawDevicePullWarning(spriteBatch);
                    }
                    break;
                case Game1.WarningState.NoProfile:
                    DrawReadBk(spriteBatch);
                    DrawReadBk(spriteBatch);
                    Game1.storageWarning.DrawDeviceNotChosenWarning(spriteBatch);
                    break;
                case Game1.WarningState.CanNotBuyGame:
                    DrawReadBk(spriteBatch);
                    DrawReadBk(spriteBatch);
                    // Both purchase warnings share buyText. CanNotBuyGame passes true and
                    // BuyGameRestart passes false, so that flag alone selects between the two
                    // texts.
                    buyText.DrawMenuMessages(spriteBatch,true);
                    break;
                case Game1.WarningState.BuyGameRestart:
                    DrawReadBk(spriteBatch);
                    DrawReadBk(spriteBatch);
                    buyText.DrawMenuMessages(spriteBatch,false);
                    break;
            }

        }
        #endregion

        #region Update Main Screen HUD's

        /// <summary>
        /// Returns the main-menu button reached by Up or Down from activeButton. The order is a
        /// loop: Play, HighScores, Setting, then Buy only when isDemo, then Quit, then back to
        /// Play. Example with isDemo false: Setting with Down gives Quit, and Quit with Up gives
        /// Setting, so Buy cannot be reached. Any other command, including OK, Left and Right,
        /// returns activeButton unchanged.
        /// </summary>
        private static MainMenuButtons ChangeActiveButton_Main(MainMenuButtons activeButton, SelectCommands command, bool isDemo)
        {
            MainMenuButtons ret = activeButton;
            switch (activeButton)
            {
                case MainMenuButtons.Play:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            ret = MainMenuButtons.Quit;
                            break;
                        case SelectCommands.Down:
                            ret = MainMenuButtons.HighScores;
                            break;
                    }
                    break;
                case MainMenuButtons.HighScores:
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = MainMenuButtons.Play;
                            break;
                        case SelectCommands.Down:
                            ret = MainMenuButtons.Setting;
                            break;
                    }
                     break;
                case MainMenuButtons.Setting:
                     switch (command)
                    {
                        case SelectCommands.Up:
                             ret = MainMenuButtons.HighScores;
                             break;
                        case SelectCommands.Down:
                             // Buy is inserted between Setting and Quit only in demo mode.
                             ret = isDemo ? MainMenuButtons.Buy : MainMenuButtons.Quit;
                             break;
                    }
                    break;
                case MainMenuButtons.Buy:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            ret = MainMenuButtons.Setting;
                            break;
                        case SelectCommands.Down:
                            ret = MainMenuButtons.Quit;
                            break;
                    }
                    break;
                case MainMenuButtons.Quit:
                     switch (command)
                    {
                        case SelectCommands.Up:
                            // This mirrors the Down case on Setting, so the loop stays symmetric
                            // in both modes.
                            ret= isDemo ? MainMenuButtons.Buy : MainMenuButtons.Setting;
                            break;
                        case SelectCommands.Down:
                            ret = MainMenuButtons.Play;
                            break;
                    }
                    break;


            }
            return ret;
            
        }

        /// <summary>
        /// Sets the colour of one main-menu word. When the colour is activeColor or
        /// activeNotInFullVersion, it also makes that word mainMenuText.borderWord, so the
        /// highlight border follows whichever word last received an active colour. Other colours
        /// leave borderWord where it was. A button with no case changes nothing.
        /// </summary>
        private static void SetWordColor_Menu(MainMenuButtons button, Color WordColor)
        {
            // Only these two colours count as highlight colours. Every other colour, including
            // intermediate transformation colours, is treated as non-active here.
            bool isImportant = WordColor == activeColor || WordColor == activeNotInFullVersion ? true : false;
            switch (button)
            {
                case MainMenuButtons.Play:
                    if (isImportant)
                    {
                        mainMenuText.borderWord = mainMenuText.play;
                    }
                    mainMenuText.play.color = WordColor;
                    break;
                case MainMenuButtons.Setting:
                    if (isImportant)
                    {
                        mainMenuText.borderWord = mainMenuText.setting;
                    }
                    mainMenuText.setting.color = WordColor;
                    break;
                case MainMenuButtons.HighScores:
                    if (isImportant)
                    {
                        mainMenuText.borderWord = mainMenuText.highScores;
                    }
                    mainMenuText.highScores.color = WordColor;
                    break;
                case MainMenuButtons.Buy:
                    if (isImportant)
                    {
                        mainMenuText.borderWord = mainMenuText.buy;
                    }
                    mainMenuText.buy.color = WordColor;
                    break;
                case MainMenuButtons.Quit:
                    if (isImportant)
                    {
                        mainMenuText.borderWord = mainMenuText.quit;
                    }
                    mainMenuText.quit.color = WordColor;
                    break;
            }
        }

        /// <summary>
        /// Reads back the current colour of a main-menu word. It is used to snapshot colours before
        /// and after a selection change, so the transformation knows its start and end values. A
        /// button with no case yields Color.White.
        /// </summary>
        private static Color GetWordColor_Menu(MainMenuButtons button)
        {
            switch (button)
            {
                case MainMenuButtons.Play:
                    return mainMenuText.play.color;
                case MainMenuButtons.Setting:
                    return mainMenuText.setting.color;
                case MainMenuButtons.HighScores:
                    return mainMenuText.highScores.color;
                case MainMenuButtons.Buy:
                    return mainMenuText.buy.color;
                case MainMenuButtons.Quit:
                    return mainMenuText.quit.color;
                default:
                    return Color.White;
            }
        }
        /// <summary>
        /// Sets a word's colour without ever moving borderWord. The transformation step uses this
        /// so intermediate colours never hand the border to the wrong word.
        /// </summary>
        private static void SetTransformWordColor_Menu(MainMenuButtons button, Color WordColor)
        {
            switch (button)
            {
                case MainMenuButtons.Play:
                    mainMenuText.play.color = WordColor;
                    break;
                case MainMenuButtons.Setting:
                    mainMenuText.setting.color = WordColor;
                    break;
                case MainMenuButtons.HighScores:
                    mainMenuText.highScores.color = WordColor;
                    break;
                case MainMenuButtons.Buy:
                    mainMenuText.buy.color = WordColor;
                    break;
                case MainMenuButtons.Quit:
                    mainMenuText.quit.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Maps a button to its word object for the poofy-text effect. A button with no case falls
        /// back to the Play word rather than returning null.
        /// </summary>
        private static Words GetPoofyWord_Menu(MainMenuButtons button)
        {
            switch (button)
            {
                case MainMenuButtons.Play:
                    return mainMenuText.play;
                case MainMenuButtons.Setting:
                    return mainMenuText.setting;
                case MainMenuButtons.HighScores:
                    return mainMenuText.highScores;
                case MainMenuButtons.Buy:
                    return mainMenuText.buy;
                case MainMenuButtons.Quit:
                    return mainMenuText.quit;
                default:
                    return mainMenuText.play;
            }
        }
        /// <summary>
        /// Chooses the next screen from activeButton_Main and the command last stored by
        /// UpdateMenu_Main. It also clears isChangeScreenAction, which CreatePoofyText_Menu set.
        /// Return goes to Splash from every button. OK goes to ChooseGameMode, Settings, HighScores
        /// or Quit, depending on the button. Example: HighScores with OK returns HighScores. Any
        /// other command, such as Up, falls through and returns curScreen unchanged.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_Main(Game1.CurrentUpdateScreen curScreen, bool isDemo)
        {
            isChangeScreenAction = false;
            switch (activeButton_Main)
            {
                case MainMenuButtons.Play:
                    switch(command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.ChooseGameMode;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Splash;
                    } 
                    break;
                case MainMenuButtons.Setting:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.Settings;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Splash;
                    }
                    break;
                case MainMenuButtons.HighScores:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.HighScores;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Splash;
                    }
                    break;
                case MainMenuButtons.Buy:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            // Buy with OK calls the purchase routine with the currently active
                            // controller only in demo mode. The screen itself stays the same
                            // either way.
                            if (isDemo) { PelteRex.EvilClass.PuchaseGame(InputClass.currentlyActiveControllor); }
                            return curScreen;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Splash;
                    }
                    break;
                case MainMenuButtons.Quit:
                    switch (command)
                    {
                        case SelectCommands.OK:
                            return Game1.CurrentUpdateScreen.Quit;
                        case SelectCommands.Return:
                            return Game1.CurrentUpdateScreen.Splash;
                    }
                    break;
            }
            return curScreen;
        }

        /// <summary>
        /// Puts the main menu back in its starting state, with Play selected. The old selection is
        /// kept in prevButton_Main first. Play is coloured with activeColor, so borderWord moves to
        /// the Play word. The other four words are set to nonActiveColor, including Buy whether or
        /// not the game is a demo.
        /// </summary>
        public static void ResetGotoScreen_Main()
        {
            prevButton_Main = activeButton_Main;
            activeButton_Main = MainMenuButtons.Play;
            SetWordColor_Menu(MainMenuButtons.Play, activeColor);
            SetWordColor_Menu(MainMenuButtons.HighScores, nonActiveColor);
            SetWordColor_Menu(MainMenuButtons.Buy, nonActiveColor);
            SetWordColor_Menu(MainMenuButtons.Setting, nonActiveColor);
            SetWordColor_Menu(MainMenuButtons.Quit, nonActiveColor);
        }

        /// <summary>
        /// Runs the main menu for one frame. It reads input only when no transformation is running.
        /// Otherwise it only advances the running animation, so a command pressed mid-animation is
        /// not read at all.
        /// </summary>
        public static void UpdateMenu_Main(bool isDemo,GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                // The command is stored in the shared static field. GetNextScreen_Main and
                // CreatePoofyText_Menu read it later, so this read must come before either of
                // them.
                command = GetSelectCommands();
                switch (command)
                {
                    case SelectCommands.None:
                        break;
                    // OK starts the poofy text and flags a screen change. The actual screen switch
                    // is left to GetNextScreen_Main.
                    case SelectCommands.OK:
                        CreatePoofyText_Menu();
                        break;
                    // Return changes nothing here, so it does not set isChangeScreenAction.
                    case SelectCommands.Return:
                        break;
                    default:
                        // Up, Down, Left and Right all land here, but only Up and Down can change
                        // the button in ChangeActiveButton_Main. This sequence snapshots start and
                        // end values around each recolour. First the current colour of the
                        // outgoing button is saved, then it is set to nonActiveColor, and then
                        // that result is saved as the fade-out target.
                        GetInitialToNonActiveColor_Main();
                        SetWordColor_Menu(activeButton_Main, nonActiveColor);
                        GetFinalToNonActiveColor_Main();
                        // The outgoing button is remembered so the transformation step can keep
                        // fading it after activeButton_Main changes.
                        prevButton_Main = activeButton_Main;
                        activeButton_Main = ChangeActiveButton_Main(activeButton_Main, command, isDemo);
                        // This runs before the recolour below, so prevBorderRect still holds the
                        // old word's border, since setting nonActiveColor did not move borderWord.
                        GetInitialToActiveColorRect_Main();
                        // Setting activeColor moves borderWord to the new word. Only then does
                        // GetFinalToActiveColorRect_Main read the destination border.
                        SetWordColor_Menu(activeButton_Main, activeColor);
                        GetFinalToActiveColorRect_Main();
                        break;
                }
            }
            else
            {
                // While the transformation is running, input is not read. The frame only advances
                // the animation.
                UpdateTranfomationAction_Menu(gameTime);
            }
        }

        /// <summary>
        /// Applies one animation frame to the main menu. The outgoing word gets the current
        /// fade-out colour and the incoming word gets the current fade-in colour, both through the
        /// setter that never moves borderWord. borderWord is then confined to the current
        /// interpolated rectangle, and its rows and length are recomputed from that new shape.
        /// </summary>
        static void UpdateTransformValues_Menu()
        {

           SetTransformWordColor_Menu(prevButton_Main, GetTransToNonActiveColor());
            SetTransformWordColor_Menu(activeButton_Main, GetTransToActiveColor());

            mainMenuText.borderWord.ConfineWord(GetTransBorderRect());
            // getRows and getLength are recomputed after ConfineWord so the stored length matches
            // the new rectangle.
            mainMenuText.borderWord.getRows();
            mainMenuText.borderWord.length = mainMenuText.borderWord.getLength();
        }

        /// <summary>
        /// Resets the words to the transformation's initial values right after the final values
        /// were applied. This way the animation starts from the old look, not the new one. Both
        /// calls use SetWordColor_Menu, so if either initial colour is a highlight colour,
        /// borderWord may be reassigned. The later call wins when both colours are highlight
        /// colours.
        /// </summary>
        static void StartTransformValues_Menu()
        {
            SetWordColor_Menu(prevButton_Main, HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_Menu(activeButton_Main, HUDTransformations.toActiveColor.initalColor);
            mainMenuText.borderWord.ConfineWord(HUDTransformations.transRect.initalRect);
        }
        /// <summary>
        /// Applies the transformation's final colours and rectangle once it has ended. The same
        /// border-reassignment rule as in StartTransformValues_Menu applies to these two calls.
        /// </summary>
        static void EndTransformValues_Menu()
        {
            SetWordColor_Menu(prevButton_Main, HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_Menu(activeButton_Main, HUDTransformations.toActiveColor.finalColor);
            mainMenuText.borderWord.ConfineWord(HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Records the fade-in target colour and the destination border. A transformation starts
        /// only when the border rectangle really changed. If the old and new borders are equal, the
        /// new colours simply stay as set, with no animation.
        /// </summary>
        private static void GetFinalToActiveColorRect_Main()
        {
            destToActiveColor = GetWordColor_Menu(activeButton_Main);
            destBorderRect = mainMenuText.borderWord.GetBorder();
            // For example, with isDemo false, Up on Play moves to Quit. If the Quit word's border
            // differs from the Play word's border, the animation runs; if the rectangles compare
            // equal, it is skipped.
            if (prevBorderRect != destBorderRect)
            {
                StartTransformation();
                StartTransformValues_Menu();
            }
        }

        /// <summary>
        /// Captures the incoming button's colour before it is recoloured, along with the border
        /// still held by the old word. These become the animation's starting values.
        /// </summary>
        private static void GetInitialToActiveColorRect_Main()
        {
            curToActiveColor = GetWordColor_Menu(activeButton_Main);
            prevBorderRect = mainMenuText.borderWord.GetBorder();
        }
        /// <summary>
        /// Called right after the outgoing button was set to nonActiveColor and before
        /// activeButton_Main changes. It therefore records the outgoing word's new colour as the
        /// fade-out target.
        /// </summary>
        private static void GetFinalToNonActiveColor_Main()
        {
            destToNonActiveColor = GetWordColor_Menu(activeButton_Main);
        }
        /// <summary>
        /// Called before any recolouring, so it captures the outgoing word's colour while it is
        /// still highlighted.
        /// </summary>
        private static void GetInitialToNonActiveColor_Main()
        {
            curToNonActiveColor = GetWordColor_Menu(activeButton_Main);
        }

        /// <summary>
        /// Advances the shared transformation timer first, then checks its flag. On the frame the
        /// flag turns off, the exact final values are applied. Otherwise the interpolated values
        /// for this frame are applied.
        /// </summary>
        private static void UpdateTranfomationAction_Menu(GameTime gameTime)
        {
            UpdateTransformation(gameTime);
            
            if (!isTranformationAction) { EndTransformValues_Menu(); }
            else { UpdateTransformValues_Menu(); }
        }
        /// <summary>
        /// Launches the poofy-text effect on the selected word and sets isChangeScreenAction for
        /// GetNextScreen_Main to clear. The effect goes from the word's current colour to red for
        /// Return or green for OK. In the shown code this is called only on OK, so the end colour
        /// is green.
        /// </summary>
        private static void CreatePoofyText_Menu()
        {
            Color poofyColor = GetWordColor_Menu(activeButton_Main);
            isChangeScreenAction = true;
            switch(command)
            {
                case SelectCommands.Return:
                    poofyColor = Color.Red;
                    break;
                case SelectCommands.OK:
                    poofyColor = Color.Green;
                    break;
            }
            // MakePoofyText receives the word, the shared count and lifetime settings, a start
            // colour and an end colour.
            MessageClass.MakePoofyText(GetPoofyWord_Menu(activeButton_Main),HUDpoofyTextCount,HUDpoofyTextLife,GetWordColor_Menu(activeButton_Main),poofyColor);
        }
        #endregion

        #region Update Options Screen HUD's
        /// <summary>
        /// Returns the options-screen button reached from activeButton by command, and also
        /// performs the value changes for the selected setting. Up and Down walk one column:
        /// Audio_Music, Audio_SoundFX, Controls_InvertYAxis, Controls_Rumble, Display_Type,
        /// Display_Size, then the bottom row. The bottom row (SaveOptions, ResetOptions,
        /// DefaltOptinos, Back) loops with Left and Right, goes Up to Display_Size and Down to
        /// Audio_Music. The three headings step among themselves, and OK on a heading enters its
        /// first sub-item. gameTime is used only by UpdateRumble.
        /// </summary>
        private static OptionsButtons ChangeActiveButton_Options(OptionsButtons activeButton, SelectCommands command,GameTime gameTime)
        {
            // Both local targets hold Back, so Return from most buttons jumps straight to Back.
            OptionsButtons muteButton = OptionsButtons.Back;
            OptionsButtons check = OptionsButtons.Back;
            OptionsButtons ret = activeButton;
            switch (activeButton)
            {
                case OptionsButtons.Audio_Main:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.SaveOptions;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Controls_Main;
                            break;
                        case SelectCommands.Return:
                            // OK enters the Audio section at its first sub-item. Left and Right do
                            // nothing on a heading.
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            // This is the OK case, so the highlight enters Audio_Music.
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Left:
                            break;
                        case SelectCommands.Right:
                            break;
                    }
                    break;
                case OptionsButtons.Audio_Music:
                    switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.SaveOptions;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Audio_SoundFX;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            // For music, OK behaves like Right: both call UpdateVolume(true,
                            // true), while Left passes false as the second argument. The first
                            // argument true selects music.
                            optionsText.UpdateVolume(true, true);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateVolume(true, false);
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateVolume(true, true);
                            break;
                    }
                    break;
                // The sound-effects row uses UpdateVolume with false as the first argument. Only
                // Left and Right play a random note, so OK changes the value silently.
                case OptionsButtons.Audio_SoundFX:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Controls_InvertYAxis;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            optionsText.UpdateVolume(false, true);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateVolume(false, false);
                            // A note is played after each Left or Right change.
                            PlayRandomNote();
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateVolume(false, true);
                            PlayRandomNote();
                            break;
                    }
                    break;
                }
                // Down from Controls_Main skips its sub-items and goes to the next heading,
                // Display_Main.
                case OptionsButtons.Controls_Main:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Audio_Main;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Display_Main;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            ret = OptionsButtons.Controls_InvertYAxis;
                            break;
                        case SelectCommands.Left:
                            break;
                        case SelectCommands.Right:
                            break;
                    }
                    break;
                }
                case OptionsButtons.Controls_InvertYAxis:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Audio_SoundFX;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Controls_Rumble;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            // OK toggles the current value: true becomes false and false becomes
                            // true. Left always sets true and Right always sets false.
                            optionsText.UpdateInverYAxis(!optionsText.isYaxisInverted_cur ? true : false);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateInverYAxis(true);
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateInverYAxis(false);
                            break;
                    }
                    break;
                }
                case OptionsButtons.Controls_Rumble:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Controls_InvertYAxis;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Display_Type;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            // Rumble follows the same OK-toggles, Left-true, Right-false pattern
                            // as Y-axis inversion, and also passes gameTime.
                            optionsText.UpdateRumble(!optionsText.isRumbleOn_cur ? true : false,gameTime);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateRumble(true,gameTime);
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateRumble(false,gameTime);
                            break;
                    }
                    break;
                }
                case OptionsButtons.Display_Main:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Controls_Main;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.SaveOptions;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            ret = OptionsButtons.Display_Type;
                            break;
                        case SelectCommands.Left:
                            break;
                        case SelectCommands.Right:
                            break;
                    }
                    break;
                }
                // For both display rows, OK and Right pass false and Left passes true, so OK acts
                // as Right.
                case OptionsButtons.Display_Type:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Controls_Rumble;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Display_Size;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            optionsText.UpdateDisplayType(false);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateDisplayType(true);
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateDisplayType(false);
                            break;
                    }
                    break;
                }
                case OptionsButtons.Display_Size:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Display_Type;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.SaveOptions;
                            break;
                        case SelectCommands.Return:
                            ret = muteButton;
                            break;
                        case SelectCommands.OK:
                            optionsText.UpdateDisplaySize(false);
                            break;
                        case SelectCommands.Left:
                            optionsText.UpdateDisplaySize(true);
                            break;
                        case SelectCommands.Right:
                            optionsText.UpdateDisplaySize(false);
                            break;
                    }
                    break;
                }
                // SaveOptions is the left end of the bottom row. Left wraps around to Back, and
                // Right goes to ResetOptions.
                case OptionsButtons.SaveOptions:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Display_Size;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Return:
                            ret = check;
                            break;
                        case SelectCommands.OK:
                            // OK on SaveOptions moves into the save warning only when
                            // optionsText.isSaveWarning is set. Otherwise the selection stays on
                            // SaveOptions.
                            if (optionsText.isSaveWarning) { ret = OptionsButtons.SaveWarningOK; }
                            break;
                        case SelectCommands.Left:
                            ret = OptionsButtons.Back;
                            break;
                        case SelectCommands.Right:
                            ret = OptionsButtons.ResetOptions;
                            break;
                    }
                    break;
                }
                case OptionsButtons.ResetOptions:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Display_Size;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Return:
                            ret = check;
                            break;
                        case SelectCommands.OK:
                            optionsText.SetCurrentValuesToReset();
                            break;
                        case SelectCommands.Left:
                            ret = OptionsButtons.SaveOptions;
                            break;
                        case SelectCommands.Right:
                            ret = OptionsButtons.DefaltOptinos;
                            break;
                    }
                    break;
                }
                case OptionsButtons.DefaltOptinos:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Display_Size;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Return:
                            ret = check;
                            break;
                        case SelectCommands.OK:
                            optionsText.SetCurrentValuesToDefalt();
                            break;
                        case SelectCommands.Left:
                            ret = OptionsButtons.ResetOptions;
                            break;
                        case SelectCommands.Right:
                            ret = OptionsButtons.Back;
                            break;
                    }
                    break;
                }
                // Back is the right end of the bottom row, and Right wraps to SaveOptions. Both OK
                // and Return open the back warning at its OK choice.
                case OptionsButtons.Back:
                {
                     switch (command)
                    {
                        case SelectCommands.Up:
                            ret = OptionsButtons.Display_Size;
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.Audio_Music;
                            break;
                        case SelectCommands.Return:
                             ret = OptionsButtons.BackWarningOK;
                            break;
                        case SelectCommands.OK:
                             ret = OptionsButtons.BackWarningOK;
                            break;
                        case SelectCommands.Left:
                            ret = OptionsButtons.DefaltOptinos;
                            break;
                        case SelectCommands.Right:
                            ret = OptionsButtons.SaveOptions;
                            break;
                    }
                    break;
                }
                // In the save warning, Down moves from the continue-without-saving choice to the
                // choose-device choice. OK and Return leave the selection here.
                case OptionsButtons.SaveWarningOK:
                {
                    switch (command)
                    {
                        case SelectCommands.Return:
                            break;
                        case SelectCommands.OK:
                            break;
                        case SelectCommands.Down:
                            ret = OptionsButtons.SaveWarningChooseDevice;
                            break;
                        case SelectCommands.Right:
                            break;
                    }
                    break;
                }
                case OptionsButtons.SaveWarningChooseDevice:
                {
                     switch (command)
                    {
                        case SelectCommands.Return:
                            break;
                        case SelectCommands.OK:
                            // OK on this choice only raises Game1.getChooseDevice, and the
                            // selection does not move.
                            Game1.getChooseDevice = true;
                            break;
                        case SelectCommands.Left:
                            break;
                        case SelectCommands.Up:
                            ret = OptionsButtons.SaveWarningOK;
                            break;
                    }
                    break;
                }
                // In the back warning, Return cancels to Back, Right moves to Cancel, and OK keeps
                // the selection here.
                case OptionsButtons.BackWarningOK:
                {
                     switch (command)
                    {
                        case SelectCommands.Return:
                            ret = OptionsButtons.Back;
                            break;
                        case SelectCommands.OK:
                            break;
                        case SelectCommands.Right:
                            ret = OptionsButtons.BackWarningCancel;
                            break;
                    }
                    break;
                }
                // Both OK and Return on Cancel go back to the Back button, and Left returns to the
                // OK choice.
                case OptionsButtons.BackWarningCancel:
                {
                    switch (command)
                    {
                        case SelectCommands.Return:
                            ret = OptionsButtons.Back;
                            break;
                        case SelectCommands.OK:
                            ret = OptionsButtons.Back;
                            break;
                        case SelectCommands.Left:
                            ret = OptionsButtons.BackWarningOK;
                            break;
                    }
                    break;
                }
            }
            // A command with no case for the current button, for example Left on BackWarningOK,
            // returns activeButton unchanged.
            return ret;
            
        }

        /// <summary>
        /// Sets the colour of the options-screen word for a button, in the same way as
        /// SetWordColor_Menu. A highlight colour (activeColor or activeNotInFullVersion) also moves
        /// optionsText.borderWord to that word. The warning buttons map to their own words:
        /// BackWarningOK to word_OK, BackWarningCancel to word_Cancel, SaveWarningOK to
        /// word_ContinueWithoutSaving and SaveWarningChooseDevice to word_SelectDevice.
        /// </summary>
        private static void SetWordColor_Options(OptionsButtons button, Color WordColor)
        {
            // The same highlight test as the main menu. Only these two colours move the border.
            bool isImportant = WordColor == activeColor || WordColor == activeNotInFullVersion ? true : false;
            switch (button)
            {
                case OptionsButtons.Audio_Main:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.heading_Sound;
                    }
                    optionsText.heading_Sound.color = WordColor;
                    break;
                case OptionsButtons.Audio_Music:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_SoundMusic;
                    }
                    optionsText.subHeading_SoundMusic.color = WordColor;
                    break;
                case OptionsButtons.Audio_SoundFX:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_SoundSoundFX;
                    }
                    optionsText.subHeading_SoundSoundFX.color = WordColor;
                    break;
                case OptionsButtons.Controls_Main:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.heading_Controls;
                    }
                    optionsText.heading_Controls.color = WordColor;
                    break;
                case OptionsButtons.Controls_InvertYAxis:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_ControlsInvertYAxis;
                    }
                    optionsText.subHeading_ControlsInvertYAxis.color = WordColor;
                    break;
                case OptionsButtons.Controls_Rumble:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_ControlsRumble;
                    }
                    optionsText.subHeading_ControlsRumble.color = WordColor;
                    break;
                case OptionsButtons.Display_Main:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.heading_Display;
                    }
                    optionsText.heading_Display.color = WordColor;
                    break;
                case OptionsButtons.Display_Size:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_DisplaySize;
                    }
                    optionsText.subHeading_DisplaySize.color = WordColor;
                    break;
                case OptionsButtons.Display_Type:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.subHeading_DisplayType;
                    }
                    optionsText.subHeading_DisplayType.color = WordColor;
                    break;
                case OptionsButtons.SaveOptions:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.change_Save;
                    }
                    optionsText.change_Save.color = WordColor;
                    break;
                case OptionsButtons.ResetOptions:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.change_Reset;
                    }
                    optionsText.change_Reset.color = WordColor;
                    break;
                case OptionsButtons.DefaltOptinos:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.change_Defalt;
                    }
                    optionsText.change_Defalt.color = WordColor;
                    break;
                case OptionsButtons.Back:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.change_Back;
                    }
                    optionsText.change_Back.color = WordColor;
                    break;
                case OptionsButtons.BackWarningOK:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.word_OK;
                    }
                    optionsText.word_OK.color = WordColor;
                    break;
                case OptionsButtons.SaveWarningOK:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.word_ContinueWithoutSaving;
                    }
                    optionsText.word_ContinueWithoutSaving.color = WordColor;
                    break;
                case OptionsButtons.SaveWarningChooseDevice:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.word_SelectDevice;
                    }
                    optionsText.word_SelectDevice.color = WordColor;
                    break;
                case OptionsButtons.BackWarningCancel:
                    if (isImportant)
                    {
                        optionsText.borderWord = optionsText.word_Cancel;
                    }
                    optionsText.word_Cancel.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Sets only the colour of an options-screen word and never moves borderWord. It uses the
        /// same button-to-word mapping as SetWordColor_Options, so intermediate colours cannot
        /// reassign the border. A button with no case changes nothing.
        /// </summary>
        private static void SetTransformWordColor_Options(OptionsButtons button, Color WordColor)
        {
            switch (button)
            {
                case OptionsButtons.Audio_Main:
                    optionsText.heading_Sound.color = WordColor;
                    break;
                case OptionsButtons.Audio_Music:
                    optionsText.subHeading_SoundMusic.color = WordColor;
                    break;
                case OptionsButtons.Audio_SoundFX:
                    optionsText.subHeading_SoundSoundFX.color = WordColor;
                    break;
                case OptionsButtons.Controls_Main:
                    optionsText.heading_Controls.color = WordColor;
                    break;
                case OptionsButtons.Controls_InvertYAxis:
                    optionsText.subHeading_ControlsInvertYAxis.color = WordColor;
                    break;
                case OptionsButtons.Controls_Rumble:
                    optionsText.subHeading_ControlsRumble.color = WordColor;
                    break;
                case OptionsButtons.Display_Main:
                    optionsText.heading_Display.color = WordColor;
                    break;
                case OptionsButtons.Display_Size:
                    optionsText.subHeading_DisplaySize.color = WordColor;
                    break;
                case OptionsButtons.Display_Type:
                    optionsText.subHeading_DisplayType.color = WordColor;
                    break;
                case OptionsButtons.SaveOptions:
                    optionsText.change_Save.color = WordColor;
                    break;
                case OptionsButtons.ResetOptions:
                    optionsText.change_Reset.color = WordColor;
                    break;
                case OptionsButtons.DefaltOptinos:
                    optionsText.change_Defalt.color = WordColor;
                    break;
                case OptionsButtons.Back:
                    optionsText.change_Back.color = WordColor;
                    break;
                case OptionsButtons.BackWarningOK:
                    optionsText.word_OK.color = WordColor;
                    break;
                case OptionsButtons.SaveWarningOK:
                    optionsText.word_ContinueWithoutSaving.color = WordColor;
                    break;
                case OptionsButtons.SaveWarningChooseDevice:
                    optionsText.word_SelectDevice.color = WordColor;
                    break;
                case OptionsButtons.BackWarningCancel:
                    optionsText.word_Cancel.color = WordColor;
                    break;
            }
        }

        #endregion

    }
}
