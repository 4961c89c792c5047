using System;
using Microsoft.Xna.Framework;

namespace HappyPong
{
    /// <summary>
    /// Colour changes driven by a countdown timer that runs from totalTime down to 0.
    /// </summary>
    public static class LiteLightClass
    {
        /// <summary>White at the start of the countdown, glowing red-hot at its end.</summary>
        public static Color colorHotByTime(float timer, float totalTime)
        {
            return Color.Lerp(Color.OrangeRed, Color.White, timer / totalTime);
        }

        /// <summary>The colour at the start of the countdown, fading to black at its end.</summary>
        public static Color FadeByOutTime(double timer, float totalTime, Color color)
        {
            return ScaleRGB(color, timer / totalTime);
        }

        /// <summary>Black at the start of the countdown, the colour at its end.</summary>
        public static Color FadeByInTime(double timer, float totalTime, Color color)
        {
            return ScaleRGB(color, 1 - timer / totalTime);
        }

        static Color ScaleRGB(Color color, double factor)
        {
            float f = MathHelper.Clamp((float)factor, 0, 1);
            return new Color((int)(color.R * f + 0.5f), (int)(color.G * f + 0.5f), (int)(color.B * f + 0.5f), color.A);
        }
    }
}
