using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        public struct OptionsMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
            public Words change_Back;
            public Words change_Defalt;
            public Words change_Reset;
            public Words change_Save;
            public Words dddSaveWarning;
            public Words ddSaveWarning;
            public Words dSaveWarning;
            public Words heading_Controls;
            public Words heading_Display;
            public Words heading_Sound;
            public bool isRumbleOn_cur;
            public bool isSaveWarning;
            public bool isYaxisInverted_cur;
            public Words subHeading_ControlsInvertYAxis;
            public Words subHeading_ControlsRumble;
            public Words subHeading_DisplaySize;
            public Words subHeading_DisplayType;
            public Words subHeading_SoundMusic;
            public Words subHeading_SoundSoundFX;
            public Words word_Cancel;
            public Words word_ContinueWithoutSaving;
            public Words word_OK;
            public Words word_SelectDevice;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isPlayingGame)
            {
            }

            public void SetCurrentValuesToDefalt()
            {
            }

            public void SetCurrentValuesToReset()
            {
            }

            public void SetFileValuesToCurrent()
            {
            }

            public void SetResetValuesToCurrent()
            {
            }

            public void UpdateDisplaySize(bool value)
            {
            }

            public void UpdateDisplayType(bool value)
            {
            }

            public void UpdateInverYAxis(bool value)
            {
            }

            public void UpdateRumble(bool value, GameTime gameTime)
            {
            }

            public void UpdateVolume(bool a, bool b)
            {
            }
        }
    }
}
