using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    /// <summary>
    /// The game's own bitmap font. The glyph sheet holds printable ASCII (32..126) in a grid of
    /// SHEET_COLUMNS by SHEET_ROWS cells; a word is a list of cells that DrawWord copies to the
    /// screen, one letter after another.
    /// </summary>
    public static class FontClass
    {
        public const string FONT_FOLDER = "Font/";
        public const int SHEET_COLUMNS = 16;
        public const int SHEET_ROWS = 6;
        const char FIRST_CHAR = ' ';
        const char LAST_CHAR = '~';

        public static Texture2D fontTex;
        /// <summary>The picture drawn for '^'.</summary>
        public static Texture2D eggTex;
        /// <summary>Size of one cell of the sheet, in pixels.</summary>
        public static int fontWidth;
        public static int fontHeight;
        /// <summary>Height of a glyph over its width.</summary>
        public static float fontAspect;

        public static class fontSize
        {
            public static Point Tiny => getSize(60, Game1.playAreaRect.Width);
        }

        public static void LoadContent(ContentManager Content)
        {
            fontTex = Content.Load<Texture2D>(FONT_FOLDER + "fontSheet");
            eggTex = Content.Load<Texture2D>(FONT_FOLDER + "egg");
            fontWidth = fontTex.Width / SHEET_COLUMNS;
            fontHeight = fontTex.Height / SHEET_ROWS;
            fontAspect = (float)fontHeight / fontWidth;
        }

        /// <summary>
        /// One entry a letter: [0] column and [1] row of its cell in the sheet, [2] its place in
        /// its line and [3] its line, counted from 1, so the last entry's [3] is the number of
        /// lines. A character the sheet lacks is drawn as '?'.
        /// </summary>
        public static List<int[]> getWordCoords(string message)
        {
            List<int[]> coords = new List<int[]>();
            int line = 1;
            int place = 0;
            foreach (char letter in message)
            {
                if (letter == '\n')
                {
                    line++;
                    place = 0;
                    continue;
                }
                int cell = (letter < FIRST_CHAR || letter > LAST_CHAR ? '?' : letter) - FIRST_CHAR;
                coords.Add(new int[] { cell % SHEET_COLUMNS, cell / SHEET_COLUMNS, place++, line });
            }
            return coords;
        }

        /// <summary>
        /// The letter size at which numberOfChars letters fill areaWidth.
        /// </summary>
        public static Point getSize(int numberOfChars, int areaWidth)
        {
            int width = areaWidth / numberOfChars;
            return new Point(width, (int)(width * fontAspect + 0.5f));
        }

        public static void DrawWord(SpriteBatch spriteBatch, Words word)
        {
            foreach (int[] letter in word.letterList)
            {
                Rectangle source = new Rectangle(letter[0] * fontWidth, letter[1] * fontHeight, fontWidth, fontHeight);
                Rectangle destination = new Rectangle(
                    (int)(word.position.X + letter[2] * (word.size.X + word.spacing.X) + 0.5f),
                    (int)(word.position.Y + (letter[3] - 1) * (word.size.Y + word.spacing.Y) + 0.5f),
                    word.size.X, word.size.Y);
                spriteBatch.Draw(fontTex, destination, source, word.color);
            }
        }
    }
}
