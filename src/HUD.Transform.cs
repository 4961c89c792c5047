using Microsoft.Xna.Framework;

namespace HappyPong
{
    public static partial class HUD
    {
        public partial struct TransformRect
        {
            /// <summary>
            /// The rectangle with time of totalTime left: initalRect at totalTime, finalRect at 0.
            /// </summary>
            public Rectangle getTransformRect(float totalTime, double time)
            {
                float done = 1 - MathHelper.Clamp((float)(time / totalTime), 0, 1);
                return new Rectangle((int)(initalRect.X + deltaRectX * done + 0.5f),
                                     (int)(initalRect.Y + deltaRectY * done + 0.5f),
                                     (int)(initalRect.Width + deltaRectW * done + 0.5f),
                                     (int)(initalRect.Height + deltaRectH * done + 0.5f));
            }
        }

        /// <summary>
        /// What one highlight move animates: the new entry's colour, the old entry's colour and
        /// the border around the selection.
        /// </summary>
        public struct TransformButtonStruct
        {
            public TransformColor toActiveColor;
            public TransformColor toNonActiveColor;
            public TransformRect transRect;
        }
    }
}
