/*
 * Lays out a title band and three rows of paired Yes/No rectangles inside Game1.textAreaRect;
 * SetRectangles computes them all once and keeps them in fields.
 */
using HappyPong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace HappyPong
{
    public class HowToPlayClass
    {
        Rectangle TitleRect;
        Rectangle YesRect_text;
        Rectangle NoRect_text;
        Rectangle YesRect_about;
        Rectangle NoRect_about;
        Rectangle YesRect_image;
        Rectangle NoRect_image;

        /// <summary>
        /// Each row is placed in the units Game1.CalculateRectangleLocation takes: the title spans
        /// both 50-wide columns at y 0, the text and about rows are 10 high at y 10 and 20, and the
        /// image row starts at y 30 and takes the remaining 100 - 30 = 70, so columns and rows each
        /// add up to 100.
        /// </summary>
        public void SetRectangles()
        {
            Rectangle rect = Game1.textAreaRect;
            int height = 10;
            int width = 50;

            TitleRect = Game1.CalculateRectangleLocation(rect, 0, 0, 2 * width, height);

            // Each Yes rectangle is the left column at x 0 and its No partner the right column at
            // x 50 on the same row.
            YesRect_text = Game1.CalculateRectangleLocation(rect, 0, height, width, height);
            NoRect_text = Game1.CalculateRectangleLocation(rect, width, height, width, height);

            YesRect_about = Game1.CalculateRectangleLocation(rect, 0, 2 * height, width, height);
            NoRect_about = Game1.CalculateRectangleLocation(rect, width, 2 * height, width, height);

            YesRect_image = Game1.CalculateRectangleLocation(rect, 0, 3 * height, width, 100 - 3 * height);
            NoRect_image = Game1.CalculateRectangleLocation(rect, width, 3 * height, width, 100 - 3 * height);
        }


    }
}
