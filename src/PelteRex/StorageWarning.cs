/*
 * Shows a modal warning when the storage device goes away or none is chosen, and lets the player
 * either choose a device or carry on without one. A caller raises a warning by calling
 * IsDevicePulled or IsDeviceNotChosen, which set the matching warning flag. Update then reads HUD
 * select commands for the raised warning, and Draw paints that warning over a HUD background.
 * SetUpWords must run first, since it builds from HUD.optionsText every text item the draw methods
 * use and loads the warning sound. Up and Down move a per-warning selection flag, and OK either
 * starts a new device request through Game1 or just closes the warning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using HappyPong.PrimaryClasses;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;


namespace HappyPong.PelteRex
{
    public class StorageWarning
    {
        #region Words

        /// <summary>
        /// The three message lines of the pull warning; SetUpWords copies them from
        /// HUD.optionsText.dSaveWarning, ddSaveWarning and dddSaveWarning and gives them new text.
        /// </summary>
        public Words dWord_DevicePull;
        public Words ddWord_DevicePull;
        public Words dddWord_DevicePull;

        /// <summary>
        /// The same three lines for the not-chosen warning, taken from the same HUD sources but
        /// kept as separate copies with their own text.
        /// </summary>
        public Words dWord_DeviceNotChosen;
        public Words ddWord_DeviceNotChosen;
        public Words dddWord_DeviceNotChosen;

        /// <summary>
        /// The two selectable options of each warning; isContinueDevicePull or
        /// isContinueDeviceNotChosen decides which one is highlighted.
        /// </summary>
        public Words wordDevicePull_Continue;
        public Words wordDevicePull_ChooseDevice;

        public Words wordDeviceNotChosen_Continue;
        public Words wordDeviceNotChosen_ChooseDevice;

        public bool isContinue;

        #endregion Words

        /// <summary>
        /// Raised by IsDevicePulled and IsDeviceNotChosen, and cleared by OK in Update or by Reset;
        /// Update and Draw act on whichever is set.
        /// </summary>
        public bool IsDevicePullWarning;
        public bool IsDeviceNotChosenWarning;



        public bool IsChooseAnotherDevice;

        /// <summary>
        /// False means the choose-device option is selected, which is the starting state; Up sets
        /// it to true (continue) and Down sets it back. Each warning keeps its own flag, and Reset
        /// clears neither.
        /// </summary>
        bool isContinueDevicePull = false;
        bool isContinueDeviceNotChosen = false;

        /// <summary>
        /// Set once the player answers a pull warning; from then on IsDevicePulled returns false.
        /// Reset leaves it set.
        /// </summary>
        bool isNoMoreWarningDevicePull = false;

        /// <summary>
        /// Loaded in SetUpWords from SoundFX/warning.
        /// </summary>
        public SoundEffect warningSound;

        /// <summary>
        /// Returns true and raises the pull warning only for a device that exists but is no longer
        /// connected. A null device counts as not pulled, so with no device this reports nothing.
        /// </summary>
        public bool IsDevicePulled(StorageDevice device)
        {

            if (device != null && !device.IsConnected && !isNoMoreWarningDevicePull)
            {
                IsDevicePullWarning = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the shared Game1.StorageDevice, not a parameter. A disconnected device counts as not
        /// chosen.
        /// </summary>
        public bool IsDeviceNotChosen()
        {
            if (Game1.StorageDevice == null || !Game1.StorageDevice.IsConnected)
            {
                IsDeviceNotChosenWarning = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The pull warning takes the input when both are raised, as Draw shows it first.
        /// </summary>
        public void Update()
        {
            if (IsDevicePullWarning)
                UpdateDevicePullWarning();
            else
                UpdateDeviceNotChosenWarning();
        }

        /// <summary>
        /// OK while the choose option is selected starts a new device request through Game1; OK on
        /// either option closes the warning and stops further pull warnings. Up selects continue
        /// and Down selects choose, and pressing the key already in effect changes nothing.
        /// </summary>
        void UpdateDevicePullWarning()
        {
            if (HUD.GetSelectCommands() == HUD.SelectCommands.OK)
            {
                if (!isContinueDevicePull)
                {
                    Game1.BeginGetStorageDevice_usingIsCompleted();
                }
                IsDevicePullWarning = false;
                isNoMoreWarningDevicePull = true;
            }
            else if (HUD.GetSelectCommands() == HUD.SelectCommands.Up)
            {
                if (!isContinueDevicePull)
                {
                    isContinueDevicePull = true;
                }
            }
            else if (HUD.GetSelectCommands() == HUD.SelectCommands.Down)
            {
                if (isContinueDevicePull)
                {
                    isContinueDevicePull = false;
                }
            }

        }

        /// <summary>
        /// Works like the pull handler, but OK sets no no-more-warnings flag, so the next
        /// IsDeviceNotChosen call raises this warning again if there is still no connected device.
        /// </summary>
        void UpdateDeviceNotChosenWarning()
        {
            if (HUD.GetSelectCommands() == HUD.SelectCommands.OK)
            {
                if (!isContinueDeviceNotChosen)
                {
                    Game1.BeginGetStorageDevice_usingIsCompleted();
                }
                IsDeviceNotChosenWarning = false;
            }
            else if (HUD.GetSelectCommands() == HUD.SelectCommands.Up)
            {
                if (!isContinueDeviceNotChosen)
                {
                    isContinueDeviceNotChosen = true;
                }
            }
            else if (HUD.GetSelectCommands() == HUD.SelectCommands.Down)
            {
                if (isContinueDeviceNotChosen)
                {
                    isContinueDeviceNotChosen = false;
                }
            }
        }

        /// <summary>
        /// Only one warning is painted per frame, and the pull warning wins, which matches the
        /// order Update uses for input.
        /// </summary>
        public void Draw(SpriteBatch sprithBatch)
        {
            if (IsDevicePullWarning)
            {
                
                HUD.DrawReadBk(sprithBatch);

                DrawDevicePullWarning(sprithBatch);
            }

            else if (IsDeviceNotChosenWarning)
            {
                HUD.DrawReadBk(sprithBatch);
                DrawDeviceNotChosenWarning(sprithBatch);
            }
        }

        /// <summary>
        /// Paints the background, then the highlight and control hints for the selected option,
        /// then both option labels and the three message lines. The two branches pass
        /// DrawControlWords the same flags except the seventh and eighth.
        /// </summary>
        public void DrawDevicePullWarning(SpriteBatch spriteBatch)
        {
            HUD.DrawReadBk(spriteBatch);

            // The option Up and Down chose gets the highlight border and its control hint.
            if (isContinueDevicePull)
            {
                HUD.DrawBorder(spriteBatch, wordDevicePull_Continue, true, false);
                HUD.DrawControlWords(spriteBatch, true, false, false, false, false, false, false, true, false, false);
            }
            else
            {
                HUD.DrawBorder(spriteBatch, wordDevicePull_ChooseDevice, true, false);
                HUD.DrawControlWords(spriteBatch, true, false, false, false, false, false, true, false, false, false);
            }

            FontClass.DrawWord(spriteBatch, wordDevicePull_Continue);
            FontClass.DrawWord(spriteBatch, wordDevicePull_ChooseDevice);

            FontClass.DrawWord(spriteBatch, dWord_DevicePull);
            FontClass.DrawWord(spriteBatch, ddWord_DevicePull);
            FontClass.DrawWord(spriteBatch, dddWord_DevicePull);
        }

        /// <summary>
        /// Same layout as DrawDevicePullWarning, using the not-chosen text and
        /// isContinueDeviceNotChosen.
        /// </summary>
        public void DrawDeviceNotChosenWarning(SpriteBatch spriteBatch)
        {
            HUD.DrawReadBk(spriteBatch);

            if (isContinueDeviceNotChosen)
            {
                HUD.DrawBorder(spriteBatch, wordDeviceNotChosen_Continue, true, false);
                HUD.DrawControlWords(spriteBatch, true, false, false, false, false, false, false, true, false, false);
            }
            else
            {
                HUD.DrawBorder(spriteBatch, wordDeviceNotChosen_ChooseDevice, true, false);
                HUD.DrawControlWords(spriteBatch, true, false, false, false, false, false, true, false, false, false);
            }

            FontClass.DrawWord(spriteBatch, wordDeviceNotChosen_Continue);
            FontClass.DrawWord(spriteBatch, wordDeviceNotChosen_ChooseDevice);

            FontClass.DrawWord(spriteBatch, dWord_DeviceNotChosen);
            FontClass.DrawWord(spriteBatch, ddWord_DeviceNotChosen);
            FontClass.DrawWord(spriteBatch, dddWord_DeviceNotChosen);
        }

        /// <summary>
        /// Both warnings start from the same HUD.optionsText fields, but Words is a struct, so each
        /// warning changes and shows its own copy.
        /// </summary>
        public void SetUpWords(Microsoft.Xna.Framework.Content.ContentManager Content)
        {
            warningSound = Content.Load<SoundEffect>("SoundFX/warning");
            dWord_DevicePull = HUD.optionsText.dSaveWarning;
            ddWord_DevicePull = HUD.optionsText.ddSaveWarning;
            dddWord_DevicePull = HUD.optionsText.dddSaveWarning;

            // Each copy is then centered on the border of its HUD source, so the new text sits
            // where the original line was.
            dWord_DevicePull.ChangeMessage("No Device Chosen");
            ddWord_DevicePull.ChangeMessage("You will not be able");
            dddWord_DevicePull.ChangeMessage("Save and Load Data");

            dWord_DevicePull.CenterWord(HUD.optionsText.dSaveWarning.GetBorder());
            ddWord_DevicePull.CenterWord(HUD.optionsText.ddSaveWarning.GetBorder());
            dddWord_DevicePull.CenterWord(HUD.optionsText.dddSaveWarning.GetBorder());

            dWord_DeviceNotChosen = HUD.optionsText.dSaveWarning;
            ddWord_DeviceNotChosen = HUD.optionsText.ddSaveWarning;
            dddWord_DeviceNotChosen = HUD.optionsText.dddSaveWarning;

            dWord_DeviceNotChosen.ChangeMessage("No Profile Chosen");
            ddWord_DeviceNotChosen.ChangeMessage("You will not be able");
            dddWord_DeviceNotChosen.ChangeMessage("Save and Load Data");

            dWord_DeviceNotChosen.CenterWord(HUD.optionsText.dSaveWarning.GetBorder());
            ddWord_DeviceNotChosen.CenterWord(HUD.optionsText.ddSaveWarning.GetBorder());
            dddWord_DeviceNotChosen.CenterWord(HUD.optionsText.dddSaveWarning.GetBorder());

            // The option labels likewise copy HUD.optionsText.word_ContinueWithoutSaving and
            // word_SelectDevice, once for each warning.
            wordDevicePull_Continue = HUD.optionsText.word_ContinueWithoutSaving;
            wordDevicePull_ChooseDevice = HUD.optionsText.word_SelectDevice;

            wordDeviceNotChosen_Continue = HUD.optionsText.word_ContinueWithoutSaving;
            wordDeviceNotChosen_ChooseDevice = HUD.optionsText.word_SelectDevice;

            wordDevicePull_ChooseDevice.ChangeMessage("Choose a Deivce");
            wordDevicePull_Continue.ChangeMessage("Continue without a Device");

            

            wordDevicePull_ChooseDevice.CenterWord(HUD.optionsText.word_SelectDevice.GetBorder());
            // The continue label is fitted with ConfineWord rather than CenterWord, against the
            // border of its HUD source.
            wordDevicePull_Continue.ConfineWord(HUD.optionsText.word_ContinueWithoutSaving.GetBorder());

            wordDeviceNotChosen_ChooseDevice.ChangeMessage("Choose a Profile");
            wordDeviceNotChosen_Continue.ChangeMessage("Continue without a Profile");

            

            wordDeviceNotChosen_ChooseDevice.CenterWord(HUD.optionsText.word_SelectDevice.GetBorder());
            wordDeviceNotChosen_Continue.ConfineWord(HUD.optionsText.word_ContinueWithoutSaving.GetBorder());
        }

        /// <summary>
        /// Clears the two warning flags and IsChooseAnotherDevice; the selection flags and
        /// isNoMoreWarningDevicePull keep their values.
        /// </summary>
        public void Reset()
        {
            IsDevicePullWarning = false;
            IsDeviceNotChosenWarning = false;
            IsChooseAnotherDevice = false;
        }
    }
}
