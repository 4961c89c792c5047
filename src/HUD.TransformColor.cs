using Microsoft.Xna.Framework;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// A blend from initalColor to finalColor over a countdown: getTransformColor gives the
        /// initial colour with the whole time left and the final colour when none is left.
        /// </summary>
        public struct TransformColor
        {
            public Color initalColor;
            public Color finalColor;

            public void ResetTransformColor(Color initalColor, Color finalColor)
            {
                this.initalColor = initalColor;
                this.finalColor = finalColor;
            }

            public Color getTransformColor(float totalTime, double time)
            {
                return Color.Lerp(finalColor, initalColor, (float)(time / totalTime));
            }
        }
    }
}
