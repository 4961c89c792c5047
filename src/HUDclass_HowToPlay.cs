/*
 * Drives the How To Play menu of the static HUD and holds helpers for the customization menu. Each
 * frame UpdateMenu_HowToPlay does one of two things: it reads one select command, or, while a
 * transformation runs, it advances that transformation. A move recolors the old and new headings
 * and records their start and end colors and border rectangles in shared HUD fields; it starts a
 * transformation when the border rectangle changes. Per-button switches map a HowToPlayButtons or
 * CustomazationButtons value to its word in howToPlayText or customazationText, whose borderWord
 * marks the highlighted word. CreatePoofyText_HowToPlay raises isChangeScreenAction, and
 * GetNextScreen_HowToPlay clears it while turning the stored command into the next screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        #region Private

        /// <summary>
        /// Recolors one heading. When the color is activeColor or activeNotInFullVersion, it also
        /// makes that heading howToPlayText.borderWord, so the border follows whichever heading was
        /// last set active. Any other color, such as nonActiveColor, leaves borderWord where it
        /// was. A button value outside the listed cases changes nothing.
        /// </summary>
        private static void SetWordColor_HowToPlay(HUD.HowToPlayButtons button, Color WordColor)
        {
            // Only these two colors count as active. UpdateMenu_HowToPlay relies on this: setting
            // the old heading non-active first keeps the border on it until the new heading is set
            // active.
            bool changeBorder = WordColor == activeColor || WordColor == activeNotInFullVersion ? true : false;

            switch (button)
            {
                case HUD.HowToPlayButtons.Overview:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Overview; }

                    howToPlayText.word_mainHeading_Overview.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Display:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Display; }

                    howToPlayText.word_mainHeading_Display.color = WordColor;
                    break;


                case HUD.HowToPlayButtons.Objective_Ball:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Ball; }

                    howToPlayText.word_mainHeading_Objective_Ball.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Kill:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Kill; }

                    howToPlayText.word_mainHeading_Objective_Kill.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Weapon:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Weapon; }

                    howToPlayText.word_mainHeading_Objective_Weapon.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Bomb:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Bomb; }

                    howToPlayText.word_mainHeading_Objective_Bomb.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Item:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Item; }

                    howToPlayText.word_mainHeading_Objective_Item.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Doom:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Objective_Doom; }

                    howToPlayText.word_mainHeading_Objective_Doom.color = WordColor;
                    break;


                case HUD.HowToPlayButtons.Controls:

                    if (changeBorder) { howToPlayText.borderWord = howToPlayText.word_mainHeading_Controls; }
                    
                    howToPlayText.word_mainHeading_Controls.color = WordColor;
                    break;

            }
        }
        /// <summary>
        /// Reads a heading's current color. A value outside the listed cases gives Color.White, so
        /// code that records start or end colors gets White rather than an error.
        /// </summary>
        private static Color GetWordColor_HowToPlay(HUD.HowToPlayButtons button)
        {
            switch (button)
            {
                case HUD.HowToPlayButtons.Overview:

                    return howToPlayText.word_mainHeading_Overview.color;

                case HUD.HowToPlayButtons.Display:

                    return howToPlayText.word_mainHeading_Display.color;


                case HUD.HowToPlayButtons.Objective_Ball:

                    return howToPlayText.word_mainHeading_Objective_Ball.color;

                case HUD.HowToPlayButtons.Objective_Kill:

                    return howToPlayText.word_mainHeading_Objective_Kill.color;

                case HUD.HowToPlayButtons.Objective_Weapon:

                    return howToPlayText.word_mainHeading_Objective_Weapon.color;

                case HUD.HowToPlayButtons.Objective_Bomb:

                    return howToPlayText.word_mainHeading_Objective_Bomb.color;

                case HUD.HowToPlayButtons.Objective_Item:

                    return howToPlayText.word_mainHeading_Objective_Item.color;

                case HUD.HowToPlayButtons.Objective_Doom:

                    return howToPlayText.word_mainHeading_Objective_Doom.color;


                case HUD.HowToPlayButtons.Controls:

                    return howToPlayText.word_mainHeading_Controls.color;

                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Same mapping as SetWordColor_HowToPlay, but it never reassigns borderWord. Per-frame
        /// interpolated colors therefore cannot move the border away from the word the running
        /// transformation is resizing.
        /// </summary>
        private static void SetTransformWordColor_HowToPlay(HUD.HowToPlayButtons button, Color WordColor)
        {
            switch (button)
            {
                case HUD.HowToPlayButtons.Overview:

                    howToPlayText.word_mainHeading_Overview.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Display:

                    howToPlayText.word_mainHeading_Display.color = WordColor;
                    break;


                case HUD.HowToPlayButtons.Objective_Ball:

                    howToPlayText.word_mainHeading_Objective_Ball.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Kill:

                    howToPlayText.word_mainHeading_Objective_Kill.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Weapon:

                    howToPlayText.word_mainHeading_Objective_Weapon.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Bomb:

                    howToPlayText.word_mainHeading_Objective_Bomb.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Item:

                    howToPlayText.word_mainHeading_Objective_Item.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Objective_Doom:

                    howToPlayText.word_mainHeading_Objective_Doom.color = WordColor;
                    break;

                case HUD.HowToPlayButtons.Controls:

                    howToPlayText.word_mainHeading_Controls.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Returns the heading word object itself, which CreatePoofyText_HowToPlay hands to the
        /// poofy text effect. Unknown values fall back to the Overview heading.
        /// </summary>
        private static Words GetPoofyWord_HowToPlay(HUD.HowToPlayButtons button)
        {
            switch (button)
            {
                case HUD.HowToPlayButtons.Overview:

                    return howToPlayText.word_mainHeading_Overview;

                case HUD.HowToPlayButtons.Display:

                    return howToPlayText.word_mainHeading_Display;


                case HUD.HowToPlayButtons.Objective_Ball:

                    return howToPlayText.word_mainHeading_Objective_Ball;

                case HUD.HowToPlayButtons.Objective_Kill:

                    return howToPlayText.word_mainHeading_Objective_Kill;

                case HUD.HowToPlayButtons.Objective_Weapon:

                    return howToPlayText.word_mainHeading_Objective_Weapon;

                case HUD.HowToPlayButtons.Objective_Bomb:

                    return howToPlayText.word_mainHeading_Objective_Bomb;

                case HUD.HowToPlayButtons.Objective_Item:

                    return howToPlayText.word_mainHeading_Objective_Item;

                case HUD.HowToPlayButtons.Objective_Doom:

                    return howToPlayText.word_mainHeading_Objective_Doom;


                case HUD.HowToPlayButtons.Controls:

                    return howToPlayText.word_mainHeading_Controls;

                default:
                    return howToPlayText.word_mainHeading_Overview;
            }
        }

        /// <summary>
        /// Maps the active heading and the stored command field to the next screen. On every
        /// heading, Return gives Settings, and any command other than OK or Return keeps curScreen.
        /// OK keeps curScreen on every heading except Controls, where it gives Settings. Example:
        /// Display active with OK returns curScreen; Controls active with OK returns Settings.
        /// </summary>
        public static Game1.CurrentUpdateScreen GetNextScreen_HowToPlay(Game1.CurrentUpdateScreen curScreen, bool isGameSettings)
        {
            // Cleared on every call, including calls that return curScreen, so a screen-change
            // request raised by CreatePoofyText_HowToPlay reads as false on the next check.
            isChangeScreenAction = false;

            switch (activeButton_HowToPlay)
            {
                case HUD.HowToPlayButtons.Overview:

                    // Within each heading only the command decides; the heading blocks differ only
                    // in what OK returns for Controls.
                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            // Both branches give Settings, so isGameSettings does not change the
                            // result in any of these Return cases.
                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Display:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Ball:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Kill:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Weapon:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Bomb:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Item:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Objective_Doom:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            return curScreen;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }


                case HUD.HowToPlayButtons.Controls:

                    switch (command)
                    {
                        case HUD.SelectCommands.OK:

                            // Controls is the only heading whose OK returns a screen other than
                            // curScreen. This matches UpdateMenu_HowToPlay, which sends OK on
                            // Controls to CreatePoofyText_HowToPlay instead of treating it as a
                            // move.
                            return Game1.CurrentUpdateScreen.Settings;

                        case HUD.SelectCommands.Return:

                            if (isGameSettings) { return Game1.CurrentUpdateScreen.Settings; }
                            else { return Game1.CurrentUpdateScreen.Settings; }


                        default:

                            return curScreen;
                    }

            }


            // Reached only for an active button value outside the listed cases.
            return curScreen;
        }

        /// <summary>
        /// Prepares the headings on entry. prevButton_HowToPlay keeps the old active button before
        /// it is overwritten, the starting heading depends on the chosen Settings item, and every
        /// other heading is set to nonActiveColor. Example: entering with activeButton_Settings =
        /// HowToPlay starts on Overview; any other Settings item starts on Controls.
        /// </summary>
        public static void ResetGotoScreen_HowToPlay()
        {
            prevButton_HowToPlay = activeButton_HowToPlay;

            if (activeButton_Settings == HUD.SettingsButtons.HowToPlay)
            {
                // Setting the starting heading to activeColor makes it borderWord. The other end
                // heading is then set non-active, which does not move the border back.
                activeButton_HowToPlay = HUD.HowToPlayButtons.Overview; SetWordColor_HowToPlay(HUD.HowToPlayButtons.Overview, activeColor); SetWordColor_HowToPlay(HUD.HowToPlayButtons.Controls, nonActiveColor);
            }
            else
            {
                activeButton_HowToPlay = HUD.HowToPlayButtons.Controls; SetWordColor_HowToPlay(HUD.HowToPlayButtons.Controls, activeColor); SetWordColor_HowToPlay(HUD.HowToPlayButtons.Overview, nonActiveColor);
            }

            // The remaining headings are reset. Because these calls pass nonActiveColor,
            // borderWord stays on the heading chosen above, as long as nonActiveColor differs from
            // both active colors.
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Display, nonActiveColor);

            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Ball, nonActiveColor);
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Kill, nonActiveColor);
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Weapon, nonActiveColor);
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Bomb, nonActiveColor);
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Item, nonActiveColor);
            SetWordColor_HowToPlay(HUD.HowToPlayButtons.Objective_Doom, nonActiveColor);
        }

        /// <summary>
        /// Runs once per update. While isTranformationAction is set, no command is read, so input
        /// is ignored until the animation ends. Otherwise, Return always triggers the exit effect.
        /// OK triggers it only when the menu was opened from a Settings item other than HowToPlay,
        /// or when Controls is active. Every other command, including OK on other headings, goes to
        /// ChangeActiveButton_HowToPlay together with isDemo.
        /// </summary>
        public static void UpdateMenu_HowToPlay(bool isDemo, GameTime gameTime)
        {
            if (!isTranformationAction)
            {
                // Stored in the shared command field because GetNextScreen_HowToPlay,
                // CreatePoofyText_HowToPlay and getCustomazationOnOff read it from there instead
                // of taking it as an argument.
                command = HUD.GetSelectCommands();
                switch (command)
                {
                    case HUD.SelectCommands.None:
                        break;

                    case HUD.SelectCommands.Return:

                        CreatePoofyText_HowToPlay();

                        break;

                    default:

                        // Example: opened through the HowToPlay settings item with Overview
                        // active, OK falls to the else branch and is passed on like a direction.
                        // With Controls active, the same OK starts the exit effect.
                        if ((activeButton_Settings != HUD.SettingsButtons.HowToPlay || activeButton_HowToPlay == HUD.HowToPlayButtons.Controls) && command == HUD.SelectCommands.OK)
                        {
                            CreatePoofyText_HowToPlay();
                        }
                        else
                        {
                            // Order matters here. The old heading's color is captured before and
                            // after it is set non-active while activeButton_HowToPlay still names
                            // it. Then the active button changes, and the new heading's color and
                            // the border rectangle are captured around the call that makes it
                            // active.
                            GetInitialToNonActiveColor_HowToPlay();
                            SetWordColor_HowToPlay(activeButton_HowToPlay, HUD.nonActiveColor);
                            GetFinalToNonActiveColor_HowToPlay();

                            // prevButton_HowToPlay keeps the old heading so the transformation can
                            // fade it while the new one brightens.
                            prevButton_HowToPlay = activeButton_HowToPlay;
                            activeButton_HowToPlay = ChangeActiveButton_HowToPlay(activeButton_HowToPlay, command, isDemo);

                            // Runs before the new heading is set active, so prevBorderRect is read
                            // from borderWord while it still points at the old heading.
                            GetInitialToActiveColorRect_HowToPlay();
                            SetWordColor_HowToPlay(activeButton_HowToPlay, HUD.activeColor);
                            // If ChangeActiveButton_HowToPlay returned the same heading, both
                            // rectangles are read from the same word; when they compare equal, no
                            // transformation starts and the heading simply ends in activeColor.
                            GetFinalToActiveColorRect_HowToPlay();

                        }
                        break;
                }
            }
            else { UpdateTranfomationAction_HowToPlay(gameTime); }
        }

        /// <summary>
        /// Applies one frame of interpolated values. The previous heading moves toward its
        /// non-active color and the active heading toward its active color, and borderWord is
        /// confined to the interpolated rectangle.
        /// </summary>
        private static void UpdateTransformValues_HowToPlay()
        {
            SetTransformWordColor_HowToPlay(prevButton_HowToPlay, GetTransToNonActiveColor());
            SetTransformWordColor_HowToPlay(activeButton_HowToPlay, GetTransToActiveColor());
            howToPlayText.borderWord.ConfineWord(GetTransBorderRect());
            // Rows and length are recomputed right after ConfineWord so they match the rectangle
            // just applied.
            howToPlayText.borderWord.getRows();
            howToPlayText.borderWord.length = howToPlayText.borderWord.getLength();
        }
        /// <summary>
        /// Puts both headings and the border at the transformation's initial values right after
        /// StartTransformation. The first animated frame then starts from them instead of from the
        /// final colors just set in UpdateMenu_HowToPlay.
        /// </summary>
        private static void StartTransformValues_HowToPlay()
        {
            SetWordColor_HowToPlay(prevButton_HowToPlay, HUD.HUDTransformations.toNonActiveColor.initalColor);
            SetWordColor_HowToPlay(activeButton_HowToPlay, HUD.HUDTransformations.toActiveColor.initalColor);

            howToPlayText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.initalRect);
        }
        /// <summary>
        /// Applied once the transformation has ended, so the headings and border settle on the
        /// final colors and rectangle instead of the last interpolated step.
        /// </summary>
        private static void EndTransformValues_HowToPlay()
        {
            SetWordColor_HowToPlay(prevButton_HowToPlay, HUD.HUDTransformations.toNonActiveColor.finalColor);
            SetWordColor_HowToPlay(activeButton_HowToPlay, HUD.HUDTransformations.toActiveColor.finalColor);

            howToPlayText.borderWord.ConfineWord(HUD.HUDTransformations.transRect.finalRect);
        }

        /// <summary>
        /// Records the newly active heading's color and border rectangle as the destination. A
        /// transformation starts only when destBorderRect differs from prevBorderRect.
        /// </summary>
        private static void GetFinalToActiveColorRect_HowToPlay()
        {
            destToActiveColor = GetWordColor_HowToPlay(activeButton_HowToPlay);
            destBorderRect = howToPlayText.borderWord.GetBorder();

            if (prevBorderRect != destBorderRect) { StartTransformation(); StartTransformValues_HowToPlay(); }
        }
        /// <summary>
        /// Records the starting color of the heading about to become active, and the border of the
        /// word still holding borderWord.
        /// </summary>
        private static void GetInitialToActiveColorRect_HowToPlay()
        {
            curToActiveColor = GetWordColor_HowToPlay(activeButton_HowToPlay);
            prevBorderRect = howToPlayText.borderWord.GetBorder();
        }

        /// <summary>
        /// Called after the old heading was set non-active but before activeButton_HowToPlay
        /// changes, so it reads the old heading's non-active color as the end of its fade.
        /// </summary>
        private static void GetFinalToNonActiveColor_HowToPlay()
        {
            destToNonActiveColor = GetWordColor_HowToPlay(activeButton_HowToPlay);
        }
        /// <summary>
        /// Called before the old heading is recolored, so it reads the color that heading had while
        /// active.
        /// </summary>
        private static void GetInitialToNonActiveColor_HowToPlay()
        {
            curToNonActiveColor = GetWordColor_HowToPlay(activeButton_HowToPlay);
        }


        /// <summary>
        /// UpdateTransformation is called first and may clear isTranformationAction. The flag is
        /// tested right after, so the ending frame applies the final values.
        /// </summary>
        private static void UpdateTranfomationAction_HowToPlay(GameTime gameTime)
        {
            UpdateTransformation(gameTime);
            if (!isTranformationAction) { EndTransformValues_HowToPlay(); }
            else { UpdateTransformValues_HowToPlay(); }
        }

        /// <summary>
        /// Starts the exit effect on the active heading and raises isChangeScreenAction for
        /// GetNextScreen_HowToPlay. Both handled commands pass the same arguments: the heading
        /// word, the HUD poofy text count and life, the heading's current color, and Color.Red as
        /// the last color.
        /// </summary>
        private static void CreatePoofyText_HowToPlay()
        {
            Color a = GetWordColor_HowToPlay(activeButton_HowToPlay);

            // Set before the switch, so it is raised for any command, though only Return and OK
            // produce text.
            isChangeScreenAction = true;
            switch (command)
            {
                case HUD.SelectCommands.Return: { MessageClass.MakePoofyText(GetPoofyWord_HowToPlay(activeButton_HowToPlay), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_HowToPlay(activeButton_HowToPlay), Color.Red); } break;
                case HUD.SelectCommands.OK: { MessageClass.MakePoofyText(GetPoofyWord_HowToPlay(activeButton_HowToPlay), HUDpoofyTextCount, HUDpoofyTextLife, GetWordColor_HowToPlay(activeButton_HowToPlay), Color.Red); } break;
            }
        }


        /// <summary>
        /// Applies the stored command to one on/off flag and returns the result: Left turns it on,
        /// Right turns it off, OK flips it, and other commands return it unchanged. Example: demo
        /// with Earthquake active and Left returns the value passed in; the full version with the
        /// same input returns true.
        /// </summary>
        private static bool getCustomazationOnOff(bool feature)
        {
            // Outside the demo every item may change. In the demo, only StartGame, Music,
            // Scrolling, TechnoColor and Warping may.
            if (!customazationText.ISDEMO || 
                activeButton_Customazation == HUD.CustomazationButtons.StartGame || 
                activeButton_Customazation == HUD.CustomazationButtons.Music || 
                activeButton_Customazation == HUD.CustomazationButtons.Scrolling || 
                activeButton_Customazation == HUD.CustomazationButtons.TechnoColor || 
                activeButton_Customazation == HUD.CustomazationButtons.Warping)
            {
                // This reads the class-level command field, not the command parameter of
                // ChangeActiveButton_Customazation, so the two must agree for the flag to follow
                // the case its caller took.
                switch (command)
                {
                    // Left and Right set a fixed value, so pressing Left twice leaves the flag on.
                    case HUD.SelectCommands.Left: { if (!feature) { feature = true; } } break;
                    case HUD.SelectCommands.Right: { if (feature) { feature = false; } } break;
                    case HUD.SelectCommands.OK: { if (!feature) { feature = true; } else { feature = false; } } break;
                }
            }
            return feature;
        }
        /// <summary>
        /// Returns the item to highlight after a command, and updates the current item's flag on
        /// Left, Right or OK. Up and Down walk one loop: StartGame, Warping, Scrolling,
        /// TechnoColor, Hallusinate, Flipping, Liquify, Earthquake, Barcode, Volcano, FullThrotel,
        /// Music, then StartGame again. Example: Music with Down returns StartGame, and StartGame
        /// with Up returns Music.
        /// </summary>
        private static HUD.CustomazationButtons ChangeActiveButton_Customazation(HUD.CustomazationButtons activeButton, HUD.SelectCommands command, bool isDemo)
        {
            switch (activeButton)
            {
                // Each toggle case writes the result of getCustomazationOnOff back into its own
                // flag, so in the demo a locked item keeps its value.
                case HUD.CustomazationButtons.Warping:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.StartGame; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Scrolling; } break;
                        case HUD.SelectCommands.Left: { customazationText.isWarping = getCustomazationOnOff(customazationText.isWarping); } break;
                        case HUD.SelectCommands.Right: { customazationText.isWarping = getCustomazationOnOff(customazationText.isWarping); } break;
                        case HUD.SelectCommands.OK: { customazationText.isWarping = getCustomazationOnOff(customazationText.isWarping); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Scrolling:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Warping; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.TechnoColor; } break;
                        case HUD.SelectCommands.Left: { customazationText.isScolling = getCustomazationOnOff(customazationText.isScolling); } break;
                        case HUD.SelectCommands.Right: { customazationText.isScolling = getCustomazationOnOff(customazationText.isScolling); } break;
                        case HUD.SelectCommands.OK: { customazationText.isScolling = getCustomazationOnOff(customazationText.isScolling); } break;
                    }
                    break;

                // Earthquake sits between Liquify and Barcode in the Up/Down loop; the order of
                // these cases does not follow the loop.
                case HUD.CustomazationButtons.Earthquake:
                     switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Liquify; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Barcode; } break;
                        case HUD.SelectCommands.Left: { customazationText.isEarthquake = getCustomazationOnOff(customazationText.isEarthquake); } break;
                        case HUD.SelectCommands.Right: { customazationText.isEarthquake = getCustomazationOnOff(customazationText.isEarthquake); } break;
                        case HUD.SelectCommands.OK: { customazationText.isEarthquake = getCustomazationOnOff(customazationText.isEarthquake); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Hallusinate:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.TechnoColor; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Flipping; } break;
                        case HUD.SelectCommands.Left: { customazationText.isHallusanation = getCustomazationOnOff(customazationText.isHallusanation); } break;
                        case HUD.SelectCommands.Right: { customazationText.isHallusanation = getCustomazationOnOff(customazationText.isHallusanation); } break;
                        case HUD.SelectCommands.OK: { customazationText.isHallusanation = getCustomazationOnOff(customazationText.isHallusanation); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Flipping:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Hallusinate; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Liquify; } break;
                        case HUD.SelectCommands.Left: { customazationText.isFlipping = getCustomazationOnOff(customazationText.isFlipping); } break;
                        case HUD.SelectCommands.Right: { customazationText.isFlipping = getCustomazationOnOff(customazationText.isFlipping); } break;
                        case HUD.SelectCommands.OK: { customazationText.isFlipping = getCustomazationOnOff(customazationText.isFlipping); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Liquify:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Flipping; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Earthquake; } break;
                        case HUD.SelectCommands.Left: { customazationText.isliquify = getCustomazationOnOff(customazationText.isliquify); } break;
                        case HUD.SelectCommands.Right: { customazationText.isliquify = getCustomazationOnOff(customazationText.isliquify); } break;
                        case HUD.SelectCommands.OK: { customazationText.isliquify = getCustomazationOnOff(customazationText.isliquify); } break;
                    }
                    break;

                case HUD.CustomazationButtons.TechnoColor:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Scrolling; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Hallusinate; } break;
                        case HUD.SelectCommands.Left: { customazationText.istechnoColor = getCustomazationOnOff(customazationText.istechnoColor); } break;
                        case HUD.SelectCommands.Right: { customazationText.istechnoColor = getCustomazationOnOff(customazationText.istechnoColor); } break;
                        case HUD.SelectCommands.OK: { customazationText.istechnoColor = getCustomazationOnOff(customazationText.istechnoColor); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Barcode:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Earthquake; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Volcano; } break;
                        case HUD.SelectCommands.Left: { customazationText.isbarcode = getCustomazationOnOff(customazationText.isbarcode); } break;
                        case HUD.SelectCommands.Right: { customazationText.isbarcode = getCustomazationOnOff(customazationText.isbarcode); } break;
                        case HUD.SelectCommands.OK: { customazationText.isbarcode = getCustomazationOnOff(customazationText.isbarcode); } break;
                    }
                    break;

                case HUD.CustomazationButtons.Volcano:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Barcode; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.FullThrotel; } break;
                        case HUD.SelectCommands.Left: { customazationText.isvolcano = getCustomazationOnOff(customazationText.isvolcano); } break;
                        case HUD.SelectCommands.Right: { customazationText.isvolcano = getCustomazationOnOff(customazationText.isvolcano); } break;
                        case HUD.SelectCommands.OK: { customazationText.isvolcano = getCustomazationOnOff(customazationText.isvolcano); } break;
                    }
                    break;

                case HUD.CustomazationButtons.FullThrotel:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Volcano; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Music; } break;
                        case HUD.SelectCommands.Left: { customazationText.isfullThrotel = getCustomazationOnOff(customazationText.isfullThrotel); } break;
                        case HUD.SelectCommands.Right: { customazationText.isfullThrotel = getCustomazationOnOff(customazationText.isfullThrotel); } break;
                        case HUD.SelectCommands.OK: { customazationText.isfullThrotel = getCustomazationOnOff(customazationText.isfullThrotel); } break;
                    }
                    break;


                // Music uses a MusicType value instead of an on/off flag, so it does not call
                // getCustomazationOnOff.
                case HUD.CustomazationButtons.Music:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.FullThrotel; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.StartGame; } break;

                        // The full version cycles Intense, Relaxing, Pumpin, then back to Intense,
                        // and any other value also goes to Intense. The demo only swaps Intense
                        // and Relaxing, so a demo holding Pumpin stays on it.
                        case HUD.SelectCommands.OK:
                            if (!customazationText.ISDEMO)
                            {
                                if (customazationText.musicType == HUD.CustomazationMessages.MusicType.Intense) { customazationText.musicType = HUD.CustomazationMessages.MusicType.Relaxing; }
                                else if (customazationText.musicType == HUD.CustomazationMessages.MusicType.Relaxing) { customazationText.musicType = HUD.CustomazationMessages.MusicType.Pumpin; }
                                else { customazationText.musicType = HUD.CustomazationMessages.MusicType.Intense; }
                            }
                            else
                            {
                                if (customazationText.musicType == HUD.CustomazationMessages.MusicType.Intense) { customazationText.musicType = HUD.CustomazationMessages.MusicType.Relaxing; }
                                else if (customazationText.musicType == HUD.CustomazationMessages.MusicType.Relaxing) { customazationText.musicType = HUD.CustomazationMessages.MusicType.Intense; }
                            }
                            break;

                        case HUD.SelectCommands.Left:
                            if (!customazationText.ISDEMO)
                            {
                                // Steps the enum value down by one unless it is already Intense,
                                // and Right steps it up unless it is Pumpin. Both depend on the
                                // declared order of the MusicType values.
                                if (customazationText.musicType != HUD.CustomazationMessages.MusicType.Intense) { customazationText.musicType--; }
                            }
                            else
                            {
                                // In the demo, Left and Right jump straight to Intense and
                                // Relaxing instead of stepping.
                                customazationText.musicType = HUD.CustomazationMessages.MusicType.Intense;
                            }
                            break;

                        case HUD.SelectCommands.Right:
                            if (!customazationText.ISDEMO)
                            {
                                if (customazationText.musicType != HUD.CustomazationMessages.MusicType.Pumpin) { customazationText.musicType++; }
                            }
                            else
                            {
                                customazationText.musicType = HUD.CustomazationMessages.MusicType.Relaxing;
                            }
                            break;
                    }
                    break;


                // StartGame only moves the selection; Left, Right and OK change nothing here.
                case HUD.CustomazationButtons.StartGame:
                    switch (command)
                    {
                        case HUD.SelectCommands.Up: { activeButton = HUD.CustomazationButtons.Music; } break;
                        case HUD.SelectCommands.Down: { activeButton = HUD.CustomazationButtons.Warping; } break;
                    }
                    break;
            }


            // The selection changes only for Up or Down; the toggle commands return the item that
            // was already active.
            return activeButton;
        }

        /// <summary>
        /// Same pattern as SetWordColor_HowToPlay for the customization items: activeColor or
        /// activeNotInFullVersion also makes the item customazationText.borderWord, and a value
        /// outside the listed cases changes nothing.
        /// </summary>
        private static void SetWordColor_Customazation(HUD.CustomazationButtons button, Color WordColor)
        {
            // activeNotInFullVersion also counts as active, so an item shown in that color still
            // receives the border.
            bool changeBorder = WordColor == activeColor || WordColor == activeNotInFullVersion ? true :false;

            switch (button)
            {
                case HUD.CustomazationButtons.Warping:

                    if (changeBorder) { customazationText.borderWord = customazationText.warping; }

                    customazationText.warping.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Scrolling:

                    if (changeBorder) { customazationText.borderWord = customazationText.scrolling; }

                    customazationText.scrolling.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Earthquake:

                    if (changeBorder) { customazationText.borderWord = customazationText.earthquake; }

                    customazationText.earthquake.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Hallusinate:

                    if (changeBorder) { customazationText.borderWord = customazationText.hallusinate; }

                    customazationText.hallusinate.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Flipping:

                    if (changeBorder) { customazationText.borderWord = customazationText.flipping; }

                    customazationText.flipping.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Liquify:

                    if (changeBorder) { customazationText.borderWord = customazationText.liquify; }

                    customazationText.liquify.color = WordColor;
                    break;

                case HUD.CustomazationButtons.TechnoColor:

                    if (changeBorder) { customazationText.borderWord = customazationText.technoColor; }

                    customazationText.technoColor.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Barcode:

                    if (changeBorder) { customazationText.borderWord = customazationText.barcode; }

                    customazationText.barcode.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Volcano:

                    if (changeBorder) { customazationText.borderWord = customazationText.volcano; }

                    customazationText.volcano.color = WordColor;
                    break;

                case HUD.CustomazationButtons.FullThrotel:

                    if (changeBorder) { customazationText.borderWord = customazationText.fullThrotel; }

                    customazationText.fullThrotel.color = WordColor;
                    break;

                case HUD.CustomazationButtons.Music:

                    if (changeBorder) { customazationText.borderWord = customazationText.music; }

                    customazationText.music.color = WordColor;
                    break;

                case HUD.CustomazationButtons.StartGame:

                    if (changeBorder) { customazationText.borderWord = customazationText.startGame; }

                    customazationText.startGame.color = WordColor;
                    break;
            }
        }
        /// <summary>
        /// Reads an item's current color; a value outside the listed items gives Color.White.
        /// </summary>
        private static Color GetWordColor_Customazation(HUD.CustomazationButtons button)
        {
            switch (button)
            {
                case HUD.CustomazationButtons.Warping:
                    return customazationText.warping.color;

                case HUD.CustomazationButtons.Scrolling:
                    return customazationText.scrolling.color;


                case HUD.CustomazationButtons.Earthquake:
                    return customazationText.earthquake.color;
                case HUD.CustomazationButtons.Hallusinate:
                    return customazationText.hallusinate.color;
                case HUD.CustomazationButtons.Flipping:
                    return customazationText.flipping.color;
                case HUD.CustomazationButtons.Liquify:
                    return customazationText.liquify.color;


                case HUD.CustomazationButtons.TechnoColor:
                    return customazationText.technoColor.color;
                case HUD.CustomazationButtons.Barcode:
                    return customazationText.barcode.color;
                case HUD.CustomazationButtons.Volcano:
                    return customazationText.volcano.color;
                case HUD.CustomazationButtons.FullThrotel:
                    return customazationText.fullThrotel.color;

                case HUD.CustomazationButtons.Music:
                    return customazationText.music.color;

                case HUD.CustomazationButtons.StartGame:
                    return customazationText.startGame.color;
                default:
                    return Color.White;
             }
        }
     
        #endregion //Private
    }
}
