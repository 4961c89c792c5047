using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using HappyPong.PelteRex.UI;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// The options screen: sound, controls and display values with Save, Reset, Default and
        /// Back. It keeps four sets of values: current (in effect), reset (taken on entry, brought
        /// back by Reset and by leaving through Back), file (the saved ones) and default.
        /// </summary>
        public struct OptionsMessages
        {
            public const string FILE_NAME = "options.xml";
            public const int MAX_VOLUME = 10;
            /// <summary>Letters across the text area for headings and for the other words.</summary>
            const int HEADING_CHARS = 40;
            const int WORD_CHARS = 48;

            /// <summary>The back-buffer sizes Display Size steps through.</summary>
            public static readonly Point[] displaySizes = { new Point(640, 360), new Point(960, 540), new Point(1280, 720), new Point(1920, 1080) };

            /// <summary>
            /// One set of option values; volumes run 0 to MAX_VOLUME, displaySize indexes
            /// displaySizes.
            /// </summary>
            public struct OptionValues
            {
                public int musicVolume;
                public int soundFXVolume;
                public bool isYaxisInverted;
                public bool isRumbleOn;
                public int displaySize;
                public bool isFullScreen;
            }

            public static readonly OptionValues values_defalt = new OptionValues
            {
                musicVolume = MAX_VOLUME,
                soundFXVolume = MAX_VOLUME,
                isYaxisInverted = false,
                isRumbleOn = true,
                displaySize = 2,
                isFullScreen = false
            };
            public OptionValues values_cur;
            public OptionValues values_reset;
            public OptionValues values_file;

            public bool isYaxisInverted_cur { get { return values_cur.isYaxisInverted; } }
            public bool isRumbleOn_cur { get { return values_cur.isRumbleOn; } }
            /// <summary>Raised by a save with no storage device; leaving the screen clears it.</summary>
            public bool isSaveWarning;

            public Words heading_Sound;
            public Words subHeading_SoundMusic;
            public Words subHeading_SoundSoundFX;
            public Words heading_Controls;
            public Words subHeading_ControlsInvertYAxis;
            public Words subHeading_ControlsRumble;
            public Words heading_Display;
            public Words subHeading_DisplayType;
            public Words subHeading_DisplaySize;
            public Words change_Save;
            public Words change_Reset;
            public Words change_Defalt;
            public Words change_Back;

            public Words word_BackWarning;
            public Words word_OK;
            public Words word_Cancel;

            public Words dSaveWarning;
            public Words ddSaveWarning;
            public Words dddSaveWarning;
            public Words word_ContinueWithoutSaving;
            public Words word_SelectDevice;

            public Words borderWord;

            /// <summary>
            /// Lays out every word and starts from the default values; the game reads the saved
            /// ones afterwards (ReadFileValues, SetCurrentValuesToFile).
            /// </summary>
            public void SetUpMessage()
            {
                heading_Sound = SetSceenWord("Sound", HEADING_CHARS, 0, Color.White);
                subHeading_SoundMusic = SetSceenWord("Music", WORD_CHARS, 8, nonActiveColor);
                subHeading_SoundSoundFX = SetSceenWord("Sound FX", WORD_CHARS, 16, nonActiveColor);

                heading_Controls = SetSceenWord("Controls", HEADING_CHARS, 25, Color.White);
                subHeading_ControlsInvertYAxis = SetSceenWord("Invert Y Axis", WORD_CHARS, 33, nonActiveColor);
                subHeading_ControlsRumble = SetSceenWord("Rumble", WORD_CHARS, 41, nonActiveColor);

                heading_Display = SetSceenWord("Display", HEADING_CHARS, 50, Color.White);
                subHeading_DisplayType = SetSceenWord("Type", WORD_CHARS, 58, nonActiveColor);
                subHeading_DisplaySize = SetSceenWord("Size", WORD_CHARS, 66, nonActiveColor);

                // The bottom row holds four entries, one in each quarter of the text area.
                change_Save = SetColumnWord("Save", 0, 78);
                change_Reset = SetColumnWord("Reset", 25, 78);
                change_Defalt = SetColumnWord("Default", 50, 78);
                change_Back = SetColumnWord("Back", 75, 78);

                word_BackWarning = SetSceenWord("Leave without saving?", HEADING_CHARS, 35, Color.White);
                word_OK = SetColumnWord("OK", 25, 55);
                word_Cancel = SetColumnWord("Cancel", 50, 55);

                dSaveWarning = SetSceenWord("No Storage Device", HEADING_CHARS, 25, Color.White);
                ddSaveWarning = SetSceenWord("Your options can not", HEADING_CHARS, 35, Color.White);
                dddSaveWarning = SetSceenWord("be saved without one", HEADING_CHARS, 45, Color.White);
                word_ContinueWithoutSaving = SetSceenWord("Continue without saving", HEADING_CHARS, 60, nonActiveColor);
                word_SelectDevice = SetSceenWord("Select device", HEADING_CHARS, 70, nonActiveColor);

                borderWord = subHeading_SoundMusic;

                values_cur = values_defalt;
                values_reset = values_defalt;
                values_file = values_defalt;
                SetValueWords();
            }

            static Words SetSceenWord(string message, int numberOfChars, int heightPecent, Color color)
            {
                Rectangle wordArea = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, heightPecent, 100, 8);
                return new Words(message, FontClass.getSize(numberOfChars, Game1.textAreaRect.Width), wordArea, color);
            }

            /// <summary>A word centred in the quarter of the row that starts xPercent across.</summary>
            static Words SetColumnWord(string message, int xPercent, int heightPecent)
            {
                Words word = SetSceenWord(message, WORD_CHARS, heightPecent, nonActiveColor);
                word.CenterWord(Game1.CalculateRectangleLocation(Game1.textAreaRect, xPercent, heightPecent, 25, 8));
                return word;
            }

            /// <summary>Writes each current value into its word and centres the word again.</summary>
            void SetValueWords()
            {
                SetValueWord(ref subHeading_SoundMusic, "Music:  " + values_cur.musicVolume * 10 + "%", 8);
                SetValueWord(ref subHeading_SoundSoundFX, "Sound FX:  " + values_cur.soundFXVolume * 10 + "%", 16);
                SetValueWord(ref subHeading_ControlsInvertYAxis, "Invert Y Axis:  " + (values_cur.isYaxisInverted ? "On" : "Off"), 33);
                SetValueWord(ref subHeading_ControlsRumble, "Rumble:  " + (values_cur.isRumbleOn ? "On" : "Off"), 41);
                SetValueWord(ref subHeading_DisplayType, "Type:  " + (values_cur.isFullScreen ? "Full Screen" : "Windowed"), 58);
                Point size = displaySizes[values_cur.displaySize];
                SetValueWord(ref subHeading_DisplaySize, "Size:  " + size.X + " x " + size.Y, 66);
            }

            static void SetValueWord(ref Words word, string message, int heightPecent)
            {
                word.ChangeMessage(message);
                word.CenterWord(Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, heightPecent, 100, 8));
            }

            /// <summary>Puts the current values into effect and shows them.</summary>
            void ApplyValues()
            {
                MediaPlayer.Volume = values_cur.musicVolume / (float)MAX_VOLUME;
                SoundEffect.MasterVolume = values_cur.soundFXVolume / (float)MAX_VOLUME;
                Game1.ApplyDisplay(displaySizes[values_cur.displaySize], values_cur.isFullScreen);
                SetValueWords();
            }

            /// <summary>One step up or down, held between 0 and MAX_VOLUME.</summary>
            public void UpdateVolume(bool isMusic, bool isIncrease)
            {
                int step = isIncrease ? 1 : -1;
                if (isMusic)
                    values_cur.musicVolume = MathHelper.Clamp(values_cur.musicVolume + step, 0, MAX_VOLUME);
                else
                    values_cur.soundFXVolume = MathHelper.Clamp(values_cur.soundFXVolume + step, 0, MAX_VOLUME);
                ApplyValues();
            }

            public void UpdateInverYAxis(bool isInverted)
            {
                values_cur.isYaxisInverted = isInverted;
                ApplyValues();
            }

            /// <summary>Turning rumble on buzzes the pad for a moment so the player feels it.</summary>
            public void UpdateRumble(bool isOn, GameTime gameTime)
            {
                values_cur.isRumbleOn = isOn;
                ApplyValues();
                InputClass.UpdateMenuRumble(isOn, (float)gameTime.ElapsedGameTime.TotalSeconds);
            }

            /// <summary>There are two types, so either direction changes to the other.</summary>
            public void UpdateDisplayType(bool isLeft)
            {
                values_cur.isFullScreen = !values_cur.isFullScreen;
                ApplyValues();
            }

            /// <summary>One step through displaySizes, wrapping at both ends.</summary>
            public void UpdateDisplaySize(bool isLeft)
            {
                int step = isLeft ? displaySizes.Length - 1 : 1;
                values_cur.displaySize = (values_cur.displaySize + step) % displaySizes.Length;
                ApplyValues();
            }

            public void SetCurrentValuesToReset()
            {
                values_cur = values_reset;
                ApplyValues();
            }

            public void SetCurrentValuesToDefalt()
            {
                values_cur = values_defalt;
                ApplyValues();
            }

            public void SetCurrentValuesToFile()
            {
                values_cur = values_file;
                ApplyValues();
            }

            public void SetResetValuesToCurrent()
            {
                values_reset = values_cur;
            }

            /// <summary>Saves the current values on the storage device, or raises the save warning when there is none.</summary>
            public void SetFileValuesToCurrent()
            {
                values_file = values_cur;
                isSaveWarning = !FileSaveTutorial.SaveToDevice(FILE_NAME, values_file);
            }

            /// <summary>Reads the saved values from the storage device; the defaults when nothing is saved.</summary>
            public void ReadFileValues()
            {
                object saved = FileSaveTutorial.LoadFromDevice(FILE_NAME, typeof(OptionValues));
                values_file = saved == null ? values_defalt : (OptionValues)saved;
            }

            /// <summary>
            /// The Back warning shows while one of its buttons is active and the save warning while
            /// isSaveWarning; either is drawn over the dimmed screen with the border on it.
            /// </summary>
            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isPlayingGame)
            {
                bool isBackWarning = activeButton_Options == OptionsButtons.BackWarningOK || activeButton_Options == OptionsButtons.BackWarningCancel;

                if (!isBackWarning && !isSaveWarning)
                    DrawBorder(spriteBatch, borderWord, true, false);
                DrawControlWords(spriteBatch, true, false, true, true, false, isPlayingGame, false, false, false, false);

                FontClass.DrawWord(spriteBatch, heading_Sound);
                FontClass.DrawWord(spriteBatch, subHeading_SoundMusic);
                FontClass.DrawWord(spriteBatch, subHeading_SoundSoundFX);
                FontClass.DrawWord(spriteBatch, heading_Controls);
                FontClass.DrawWord(spriteBatch, subHeading_ControlsInvertYAxis);
                FontClass.DrawWord(spriteBatch, subHeading_ControlsRumble);
                FontClass.DrawWord(spriteBatch, heading_Display);
                FontClass.DrawWord(spriteBatch, subHeading_DisplayType);
                FontClass.DrawWord(spriteBatch, subHeading_DisplaySize);
                FontClass.DrawWord(spriteBatch, change_Save);
                FontClass.DrawWord(spriteBatch, change_Reset);
                FontClass.DrawWord(spriteBatch, change_Defalt);
                FontClass.DrawWord(spriteBatch, change_Back);

                if (isBackWarning || isSaveWarning)
                {
                    DrawReadBk(spriteBatch);
                    DrawReadBk(spriteBatch);
                    DrawBorder(spriteBatch, borderWord, true, false);
                    if (isBackWarning)
                    {
                        FontClass.DrawWord(spriteBatch, word_BackWarning);
                        FontClass.DrawWord(spriteBatch, word_OK);
                        FontClass.DrawWord(spriteBatch, word_Cancel);
                    }
                    else
                    {
                        FontClass.DrawWord(spriteBatch, dSaveWarning);
                        FontClass.DrawWord(spriteBatch, ddSaveWarning);
                        FontClass.DrawWord(spriteBatch, dddSaveWarning);
                        FontClass.DrawWord(spriteBatch, word_ContinueWithoutSaving);
                        FontClass.DrawWord(spriteBatch, word_SelectDevice);
                    }
                }
            }
        }
    }
}
