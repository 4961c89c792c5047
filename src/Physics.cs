using System;
using Microsoft.Xna.Framework;

namespace HappyPong
{
    /// <summary>
    /// Vector helpers. Angles follow the screen: 0 points right and 90 degrees points down (+Y).
    /// </summary>
    public static class Physics
    {
        public static Vector2 AddVectors(Vector2 a, Vector2 b)
        {
            return a + b;
        }

        public static Vector2 CalculateVector(float angle, float magnitude, bool isDegrees)
        {
            float radians = isDegrees ? MathHelper.ToRadians(angle) : angle;
            return new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians)) * magnitude;
        }

        public static float GetAngleInRadians(Vector2 vector)
        {
            return (float)Math.Atan2(vector.Y, vector.X);
        }

        public static float GetAngleInDegrees(Vector2 vector)
        {
            return MathHelper.ToDegrees(GetAngleInRadians(vector));
        }

        public static float GetMagnitude(Vector2 vector)
        {
            return vector.Length();
        }

        /// <summary>
        /// A one-dimensional elastic collision on each axis: momentum and energy are kept, and two
        /// equal masses swap their velocities.
        /// </summary>
        public static void PerformElasticCollision(ref Vector2 velocity1, float mass1, ref Vector2 velocity2, float mass2)
        {
            Vector2 v1 = velocity1;
            Vector2 v2 = velocity2;
            float totalMass = mass1 + mass2;
            velocity1 = ((mass1 - mass2) * v1 + 2 * mass2 * v2) / totalMass;
            velocity2 = ((mass2 - mass1) * v2 + 2 * mass1 * v1) / totalMass;
        }

        /// <summary>
        /// Moves the moving rectangle out of the still one along the axis where they overlap
        /// least, away from the still one's centre.
        /// </summary>
        public static Rectangle PushRects(Rectangle moving, Rectangle still)
        {
            Rectangle overlap = Rectangle.Intersect(moving, still);
            if (overlap.IsEmpty)
                return moving;
            if (overlap.Width < overlap.Height)
                moving.X += moving.Center.X < still.Center.X ? -overlap.Width : overlap.Width;
            else
                moving.Y += moving.Center.Y < still.Center.Y ? -overlap.Height : overlap.Height;
            return moving;
        }
    }
}
