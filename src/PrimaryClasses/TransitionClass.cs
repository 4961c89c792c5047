using HappyPong.Sprites;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.PrimaryClasses
{
    /// <summary>
    /// Fade transition between screens: a fade out lasting TRANSITION_TIME_OUT, then the screen is
    /// swapped, then a fade in lasting TRANSITION_TIME_IN. isChangingScreens stays true until the
    /// fade in is done.
    /// </summary>
    public static class TransitionClass
    {
        #region TRANSION CLASS/ CURRENT SCREEN

        public const float TRANSITION_TIME_OUT = 0.28f;
        public const float TRANSITION_TIME_IN = 0.28f;

        //if the timer is at 0 and the screen should change - the variable is set to true
        public static bool isChangingScreens = false;
        //if the screen is going out or coming in to view
        static bool isTransOut = false;

        //if its out, this is the screen that it will be reprehented by
        public static Game1.CurrentUpdateScreen nextUpdateScreen;

        static double transisionTimer = 0;

        /// <summary>
        /// Goes into the GameState when in game - will overide it to resume to MOST RECENT STATE
        /// </summary>
        public static void InitializeTransitions()
        {
            isChangingScreens = false;
            isTransOut = false;
        }

        public static void ChangeScreens(Game1.CurrentUpdateScreen GoToScreen)
        {
            // The target has to be stored before the fade out starts, because the screen swaps to
            // it when the fade out ends.
            nextUpdateScreen = GoToScreen;//sets what screen the transision should change to
            SetToOutTransition();
        }

        public static Game1.CurrentUpdateScreen UpdateFadeTransitions(GameTime gameTime, Game1.CurrentUpdateScreen curUpdateScreen)
        {
            UpdateTimer(gameTime);

            //no menu when togglein in and out
            InputClass.UpdateMenuRumble(false, (float)gameTime.ElapsedGameTime.TotalSeconds);

            
            // The screen only changes when the fade out ends, so nextUpdateScreen can still be
            // changed during the fade out.
            if (transisionTimer <= 0)
            {
                if (isTransOut)//was to go to a different screen
                {
                    SetFadeInTrans();
                    curUpdateScreen = nextUpdateScreen;
                    
                }
                else //was to come bak in 
                {
                    isChangingScreens = false;
                    // This resets the state and timer ready for the next ChangeScreens call.
                    // Nothing is drawn faded until that call.
                    SetFadeOutTrans(); 
                }
            }
             
            return curUpdateScreen;
        }

        private static void SetFadeOutTrans()
        {
            //set to transitionout
            isTransOut = true;
            transisionTimer = TRANSITION_TIME_OUT;
        }

        private static void SetFadeInTrans()
        {
            //set so its comeing in
            isTransOut = false;
            transisionTimer = TRANSITION_TIME_IN;
        }

        private static void UpdateTimer(GameTime gameTime)
        {
            transisionTimer -= gameTime.ElapsedGameTime.TotalSeconds;
        }

        private static void SetToOutTransition()
        {
            isChangingScreens = true;
            SetFadeOutTrans();
        }

        #endregion

        #region DrawTransition

        public static void DrawFadeTransitions(SpriteBatch spriteBatch, Texture2D renderTarget, Rectangle drawRect)
        {
            if (isTransOut)
            {
                spriteBatch.Draw(renderTarget, drawRect,
                          LiteLightClass.FadeByOutTime(transisionTimer, TRANSITION_TIME_OUT, Color.White));
            }
            else
            {
                spriteBatch.Draw(renderTarget, drawRect,
                       LiteLightClass.FadeByInTime(transisionTimer, TRANSITION_TIME_IN, Color.White));
            }
        }

        #region FADE COLORING

        /// <summary>
        /// Fades to black
        /// </summary>
        public static Color FadeByOutTime_Black(double timer, float startTime, Color color)
        {

            return new Color((int)FadeOut(timer, startTime, color.R),
                             (int)FadeOut(timer, startTime, color.G),
                             (int)FadeOut(timer, startTime, color.B),
                             (int)color.A);
        }

        /// <summary>
        /// Starts From Black
        /// </summary>
        public static Color FadeByInTime_Black(double timer, float startTime, Color color)
        {
            return new Color((int)FadeIn(timer, startTime, color.R),
                             (int)FadeIn(timer, startTime, color.G),
                             (int)FadeIn(timer, startTime, color.B),
                             (int)color.A);
        }

        /// <summary>
        /// Fades to transparent
        /// </summary>
        public static Color FadeByOutTime_Transparent(double timer, float startTime, Color color)
        {
            return new Color((int)FadeOut(timer, startTime, color.R),
                             (int)FadeOut(timer, startTime, color.G),
                             (int)FadeOut(timer, startTime, color.B),
                             (int)FadeOut(timer, startTime, color.A));
        }

        /// <summary>
        /// Starts From transparent
        /// </summary>
        public static Color FadeByInTime_Transparent(double timer, float startTime, Color color)
        {
            return new Color((int)FadeIn(timer, startTime, color.R),
                             (int)FadeIn(timer, startTime, color.G),
                             (int)FadeIn(timer, startTime, color.B),
                             (int)FadeIn(timer, startTime, color.A));
        }


        public static byte FadeOut(double timer, float startTime, byte maxValue)
        {
            // Scales linearly from maxValue at timer = startTime down to 0 at timer 0, rounding to
            // the nearest value. A timer below zero gives a negative value, and the cast to byte
            // does not clamp it.
            return (byte)((timer * maxValue / startTime) + 0.5);
        }

        public static byte FadeIn(double timer, float startTime, byte maxValue)
        {
            // Counts up from 0 at timer = startTime to maxValue as the timer reaches zero.
            return (byte)((maxValue - (timer * maxValue / startTime)) + 0.5);
        }

        #endregion

        #endregion
    }
}
