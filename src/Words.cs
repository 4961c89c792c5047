using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace HappyPong
{
	/// <summary>
	/// Word to be written in Font class
	/// </summary>
	public struct Words
	{
		/// <summary>
		/// Words is a struct, so the mutating methods below change only the copy they are called
		/// on. A copy taken from a list or a property keeps its old position, size and message.
		/// </summary>
		public string message;

		/// <summary>
		/// List of coordinates of letters
		/// </summary>
		public List<int[]> letterList;

		/// <summary>
		/// Number of lines in letterList
		/// </summary>
		int numLines;

		/// <summary>
		/// Location of top left corner of word
		/// </summary>
		public Vector2 position;

		/// <summary>
		/// Color RGB of word
		/// </summary>
		public Color color;

		/// <summary>
		/// Size of each letter
		/// </summary>
		public Point size;

		/// <summary>
		/// Space between letters
		/// </summary>
		public Point spacing;

		/// <summary>
		/// Total length of message in terms of pixels
		/// </summary>
		public Vector2 length;

		public Words(string message, Point size)
		{
			numLines = 0;
			this.message = message;
			letterList = FontClass.getWordCoords(message);
			position = Vector2.Zero;
			color = Color.White;
			this.size = size;
			spacing = Point.Zero;
			length = Vector2.Zero;

			// This must run before getLength, which reads numLines. With numLines still 0 the
			// height would come out as -spacing.Y.
			getRows();
			length = getLength();
		}

		public Words(string message, Point size, Rectangle centerRect)
		{
			numLines = 0;
			this.message = message;
			letterList = FontClass.getWordCoords(message);
			color = Color.White;
			this.size = size;
			spacing = Point.Zero;
			position = Vector2.Zero;
			length = Vector2.Zero;

			getRows();
			length = getLength();

			// Centring needs length, so it has to come after getLength.
			CenterWord(centerRect);
		}

		public Words(string message, Point size, Rectangle centerRect, Color color)
		{
			numLines = 0;
			this.message = message;
			letterList = FontClass.getWordCoords(message);
			this.color = color;
			this.size = size;
			spacing = Point.Zero;
			position = Vector2.Zero;
			length = Vector2.Zero;

			getRows();
			length = getLength();

			CenterWord(centerRect);
		}

		public Words(string oneLinemessage, Rectangle confinementRect, Color color)
		{
			numLines = 0;
			this.message = oneLinemessage;
			letterList = FontClass.getWordCoords(message);
			this.color = color;
			// Each letter gets an equal integer share of the width. For example, width 100 and 7
			// letters gives 14 each, leaving 2 pixels unused. An empty message divides by zero.
			this.size = new Point(confinementRect.Width / oneLinemessage.Length, confinementRect.Height);
			spacing = Point.Zero;
			position = new Vector2(confinementRect.X, confinementRect.Y);
			length = Vector2.Zero;

			getRows();
			length = getLength();
		}

		public Words(string message, Point size, Point spacing)
		{
			numLines = 0;
			this.message = message;
			letterList = FontClass.getWordCoords(message);
			position = Vector2.Zero;
			color = Color.White;
			this.size = size;
			this.spacing = spacing;
			length = Vector2.Zero;

			getRows();
			length = getLength();
		}

		public Words(string message, Vector2 position, Color color, Point size, Point spacing)
		{
			numLines = 0;
			this.message = message;
			letterList = FontClass.getWordCoords(message);
			this.position = position;
			this.color = color;
			this.size = size;
			this.spacing = spacing;
			length = Vector2.Zero;

			getRows();
			length = getLength();
		}

		/// <summary>
		/// Getting the number of rows in the current letterList
		/// </summary>
		public void getRows()
		{
			// The fourth entry of the last coordinate array is taken as the line count. An empty
			// letterList throws here, and a message of one line has to yield 1.
			numLines = letterList[letterList.Count - 1][3];
		}

		/// <summary>
		/// Gets the Vector2 of the length from end to end of the word
		/// </summary>
		public Vector2 getLength()
		{
			// Spacing sits only between neighbours. For example, 5 letters with size.X 10 and
			// spacing.X 2 give 5*10 + 4*2 = 58 wide. With one line the height is just size.Y.
			return new Vector2(size.X * letterList.Count() + spacing.X * (letterList.Count() - 1),
								size.Y * numLines + spacing.Y * (numLines - 1));
		}

		/// <summary>
		/// Gets the boundary (the size that the label appears to be)
		/// </summary>
		public Rectangle GetBorder()
		{
			// Adding 0.5 before the cast rounds non-negative values to the nearest pixel. Negative
			// values truncate toward zero instead. The height is one letter's size.Y, not the full
			// length.Y.
			return new Rectangle((int) (position.X + 0.5f), (int) (position.Y + 0.5f), (int) (length.X + 0.5f), (int) (size.Y + 0.5f));
		}

		/// <summary>
		/// Gets the boundary (the size that the label appears to be) inflated by some percentage
		/// </summary>
		/// <param name="inflatePercentage">The number of units in "percent" from -100 to 100</param>
		public Rectangle GetBorder(int inflatePercentage)
		{
			// The same growth as the float overload: half the percentage on each side.
			return GetBorder((float) inflatePercentage);
		}

		/// <summary>
		/// Gets the boundary (the size that the label appears to be) inflated by some percentage
		/// </summary>
		/// <param name="inflatePercentage">The number of units in "percent" from -100 to 100</param>
		public Rectangle GetBorder(float inflatePercentage)
		{
			Rectangle rect = new Rectangle((int) (position.X + 0.5f), (int) (position.Y + 0.5f), (int) (length.X + 0.5f), (int) (size.Y + 0.5f));
			// The float overload halves the amount per side, so the total growth equals the
			// percentage. For example, 10 percent of width 200 adds 10 on each side, giving 220.
			rect.Inflate((int) (Game1.getPercentage(inflatePercentage, rect.Width) / 2f + 0.5f), (int) (Game1.getPercentage(inflatePercentage, rect.Height) / 2f + 0.5f));

			return rect;
		}

		/// <summary>
		/// Gets bounding rectangle of square to the left of this word
		/// </summary>
		public Rectangle GetSquareToLeftOfWord(float percentAway)
		{
			// All four fields are assigned before the return, which C# requires for an
			// uninitialised struct local.
			Rectangle rect;
			
			// The square is as tall as the border, which is one letter high, and it is as wide as
			// it is tall.
			rect.Height = GetBorder().Height;

			rect.Width = rect.Height;

			// The gap from the word's left edge is percentAway scaled by Game1.xPercent, truncated
			// to an int.
			rect.X = (int) (GetBorder().Left - rect.Width - Game1.xPercent * percentAway);

			// Y uses the unrounded position cast down, while GetBorder rounds, so the two can
			// differ by one pixel.
			rect.Y = (int) position.Y;

			return rect;
		}

		/// <summary>
		/// Gets bounding rectangle of square to the right of this word
		/// </summary>
		public Rectangle GetSquareToRightOfWord(float percentAway)
		{
			Rectangle rect;

			rect.Height = GetBorder().Height;

			rect.Width = rect.Height;

			rect.X = (int) (GetBorder().Right + Game1.xPercent * percentAway);

			rect.Y = (int) position.Y;

			return rect;
		}

		/// <summary>
		/// Centers the word horizontally and vertically within a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle that the letters will be centered in</param>
		public void CenterWord(Rectangle centerRect)
		{
			// The integer halves drop the odd pixel. For example, width 101 gives 50, not 50.5.
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);
			
			Vector2 fontCenter = new Vector2(length.X / 2.0f, length.Y / 2.0f);

			position = new Vector2(centerRect.X + windowCenter.X - fontCenter.X, centerRect.Y + windowCenter.Y - fontCenter.Y);
		}

		/// <summary>
		/// Centers the letter horizontally and aligns it with the top of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to center and align the word with</param>
		public void CenterTopAllighnWord(Rectangle centerRect)
		{
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);
			
			Vector2 fontCenter = new Vector2(length.X / 2, length.Y / 2);

			position = new Vector2(centerRect.X + windowCenter.X - fontCenter.X, centerRect.Y);
		}

		/// <summary>
		/// Confines a word to within a rectange, the reference point will be the top left corner wherein the next letter will be proportioned based on the length of the message
		/// </summary>
		/// <param name="confinementRect">Rectangle to confine the word to</param>
		public void ConfineWord(Rectangle confinementRect)
		{
			// The width is split evenly by character count using integer division. An empty
			// message divides by zero. length is remeasured for the new letter size.
			size = new Point((confinementRect.Width) / message.Length, confinementRect.Height);
			position = new Vector2(confinementRect.X, confinementRect.Y);
			length = getLength();
		}

		/// <summary>
		/// Centers the letter vertically and aligns it with the center of the left side of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to center and align the word with</param>
		public void LeftCenterAllighnWord(Rectangle centerRect)
		{
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);

			Vector2 fontCenter = new Vector2(length.X / 2.0f, length.Y / 2.0f);

			position = new Vector2(centerRect.X, centerRect.Y + windowCenter.Y - fontCenter.Y);
		}

		/// <summary>
		/// Aligns the letter with the Left and Top sides of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void LeftTopAllighnWord(Rectangle centerRect)
		{
			position = new Vector2(centerRect.X, centerRect.Y);
		}

		/// <summary>
		/// Centers the word to the center of the right side of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void RightCenterAllignWord(Rectangle centerRect)
		{
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);

			Vector2 fontCenter = new Vector2(length.X / 2.0f, length.Y / 2.0f);

			// The right edge of the text meets the rectangle's right edge. If length.X exceeds the
			// width, the text starts left of centerRect.X.
			position = new Vector2(centerRect.X + centerRect.Width - length.X, centerRect.Y + windowCenter.Y - fontCenter.Y);
		}

		/// <summary>
		/// Alignes the word to the top right of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void RightTopAllignWord(Rectangle centerRect)
		{
			position = new Vector2(centerRect.X + centerRect.Width - length.X, centerRect.Y);
		}

		/// <summary>
		/// Centers the word and aligns the word to the Top side of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void TopCenterAllignWord(Rectangle centerRect)
		{
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);

			Vector2 fontCenter = new Vector2(length.X / 2.0f, length.Y / 2.0f);

			position = new Vector2(centerRect.X + windowCenter.X - fontCenter.X, centerRect.Y);
		}

		/// <summary>
		/// Alignes the word to the top right of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void TopRightAllignWord(Rectangle centerRect)
		{
			position = new Vector2(centerRect.X + centerRect.Width - length.X, centerRect.Y);
		}

		/// <summary>
		/// Alignes the word to the bottom of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void BottomCenterAllignWord(Rectangle centerRect)
		{
			Vector2 windowCenter = new Vector2(centerRect.Width / 2, centerRect.Height / 2);

			Vector2 fontCenter = new Vector2(length.X / 2.0f, length.Y / 2.0f);

			// The bottom of the text meets the rectangle's bottom edge, using the full multi-line
			// height length.Y.
			position = new Vector2(centerRect.X + windowCenter.X - fontCenter.X, centerRect.Y + centerRect.Height - length.Y);
		}

		/// <summary>
		/// Alignes the word to the bottom right of a rectangle
		/// </summary>
		/// <param name="centerRect">Rectangle to align the word with</param>
		public void BottomRightAllignWord(Rectangle centerRect)
		{
			position = new Vector2(centerRect.X + centerRect.Width - length.X, centerRect.Y + centerRect.Height - length.Y);
		}

		/// <summary>
		/// changing message
		/// </summary>
		/// <param name="newMessage">new message to change to</param>
		public void ChangeMessage(string newMessage)
		{
			message = newMessage;
			// The coordinates, then the row count, then the length must be rebuilt in this order,
			// since each step reads the one before.
			letterList = FontClass.getWordCoords(message);
			getRows();
			length = Vector2.Zero;
			length = getLength();
		}

		/// <summary>
		/// Changes size of font to a percentage of the screen
		/// </summary>
		/// <param name="screenWidthPercent">width if the font to be along the screen</param>
		public void ChangeSize(float screenWidthPercent)
		{
			// The letter width is that share of the screen divided by the letter count, and the
			// height follows from FontClass.fontAspect. For example, if Game1.xPercent *
			// screenWidthPercent is 300 with 10 letters, each letter is 30 wide. An empty
			// letterList divides by zero in float and gives a non-finite value before the int
			// cast.
			size = new Point((int) (Game1.xPercent * screenWidthPercent / (float) letterList.Count + 0.5f), (int) (Game1.xPercent * screenWidthPercent / (float) letterList.Count * FontClass.fontAspect + 0.5f));
			length = getLength();
		}

		/// <summary>
		/// Changes spacing of Letters based on a percentage of size
		/// </summary>
		/// <param name="fontSizePercent">percentage of size of space to add between letters</param>
		public void ChangeLetterSpacing(float fontSizePercent)
		{
			// The spacing is a percentage of the current letter width. For example, size.X 30 at
			// 20 percent gives 6. Only the horizontal spacing changes, and length is remeasured.
			spacing.X = (int) (size.X * fontSizePercent / 100.0f + 0.5f);
			length = getLength();
		}

		/// <summary>
		/// Changes color of all the letters in a word
		/// </summary>
		/// <param name="newColor">new color</param>
		public void ChangeColor(Color newColor)
		{
			color = newColor;
		}

		/// <summary>
		/// changes the word's position
		/// </summary>
		/// <param name="Xoffset">horizontal offset</param>
		/// <param name="Yoffset">vertical offset</param>
		public void OffsetWord(float Xoffset, float Yoffset)
		{
			// The offsets accumulate on the current position rather than replacing it.
			position.X += Xoffset;
			position.Y += Yoffset;
		}
	}
}
