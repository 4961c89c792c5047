/*
 * Sprite-sheet animation: AnimationStruct splits a texture into a grid of frameX + 1 columns by
 * frameY + 1 rows, and frameRect is the source rectangle of the current cell. AnimationClass
 * drives it. UpdateAnimations adds elapsed time, steps frames in row-major order through
 * GetNextFrame, and moves frameRect with SetFrameCoords. AnimationStruct is a struct, so each call
 * takes a copy and returns a new one, and callers must keep the returned value.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.PrimaryClasses
{
    /// <summary>
    /// Value type, so assigning or passing it copies every field; a change made on a copy is lost
    /// unless that copy is stored back.
    /// </summary>
    public struct AnimationStruct
    {
        /// <summary>
        /// GetNextFrame sets this to true when the last frame wraps back to the first. Nothing in
        /// this code clears it after construction.
        /// </summary>
        public bool FLAG_animationReset;

        public  Texture2D frameTex;
        public Rectangle frameRect;
        public Rectangle initialDrawRect;
        public Point framePos;

        Random rand;

        /// <summary>
        /// These are the highest zero-based column and row indexes, not counts: the sheet has
        /// frameX + 1 columns and frameY + 1 rows.
        /// </summary>
        public int frameX;
        public int frameY;
        public int frameWidth;
        public int frameHeight;

        /// <summary>
        /// Time each frame stays shown, in the unit of the deltaTime passed to UpdateAnimations.
        /// frameTimer carries the leftover time between updates.
        /// </summary>
        public float frameNextTime;
        public double frameTimer;

        public AnimationStruct(Texture2D texture, int Xframes, int Yframes, bool isFrameRand, Random rand, float frameTime)
        {
            this.rand = rand;
            
            FLAG_animationReset = false;
            frameTex = texture;
            frameX = Xframes;
            frameY = Yframes;

            frameNextTime = frameTime;
            frameTimer = 0;

            initialDrawRect = Rectangle.Empty;

            if (isFrameRand)
            {
                // Random.Next excludes its upper bound, so adding 1 allows any column from 0 to
                // Xframes and any row from 0 to Yframes.
                framePos = new Point(rand.Next(0, Xframes + 1), rand.Next(0, Yframes + 1));
            }
            else
            {
                framePos = new Point(0, 0);
            }
            // The integer division runs before 0.5f is added, so the cast keeps the truncated
            // quotient: a 250-pixel texture with Xframes 7 gives 250 / 8 = 31.
            frameWidth = (int)(texture.Width / (Xframes+1) + 0.5f);
            frameHeight = (int)(texture.Height / (Yframes+1) + 0.5f);
            frameRect = new Rectangle(
                framePos.X * frameWidth,
                framePos.Y * frameHeight,
                frameWidth,
                frameHeight);
        }

        public AnimationStruct(Texture2D texture, int Xframes, int Yframes, bool isFrameRand, Random rand)
        {
            this.rand = rand;
            FLAG_animationReset = false;
            frameTex = texture;
            frameX = Xframes;
            frameY = Yframes;

            frameNextTime = .5f;
            frameTimer = 0;

            initialDrawRect = Rectangle.Empty;

            if (isFrameRand)
            {
                framePos = new Point(rand.Next(0, Xframes + 1), rand.Next(0, Yframes + 1));
            }
            else
            {
                framePos = new Point(0, 0);
            }
            frameWidth = (int)(texture.Width / (Xframes+1) + 0.5f);
            frameHeight = (int)(texture.Height / (Yframes + 1) + 0.5f);
            frameRect = new Rectangle(
                framePos.X * frameWidth,
                framePos.Y * frameHeight,
                frameWidth,
                frameHeight);
        }

        public AnimationStruct(Texture2D texture, int Xframes, int Yframes, bool isFrameRand, Random rand, float frameTime, Rectangle initialDrawRect)
        {
            this.rand = rand;
            FLAG_animationReset = false;
            frameTex = texture;
            frameX = Xframes;
            frameY = Yframes;

            frameNextTime = frameTime;
            frameTimer = 0;

            this.initialDrawRect = initialDrawRect;

            if (isFrameRand)
            {
                framePos = new Point(rand.Next(0, Xframes + 1), rand.Next(0, Yframes + 1));
            }
            else
            {
                framePos = new Point(0, 0);
            }
            frameWidth = (int)(texture.Width / (Xframes+1) + 0.5f);
            frameHeight = (int)(texture.Height / (Yframes + 1) + 0.5f);
            frameRect = new Rectangle(
                framePos.X * frameWidth,
                framePos.Y * frameHeight,
                frameWidth,
                frameHeight);
        }

        /// <summary>
        /// Uses the AnimationClass grid of 8 by 2 frames and a frame time of 0.05, and always
        /// starts on a random frame.
        /// </summary>
        public AnimationStruct(Texture2D texture)
        {
            rand = new Random();
            FLAG_animationReset = false;
            frameTex = texture;
            frameX = AnimationClass.ANIMATION_X_FRAMES;
            frameY = AnimationClass.ANIMATION_Y_FRAMES;

            frameNextTime = .05f;
            frameTimer = 0;

            initialDrawRect = Rectangle.Empty;

            // The starting frame is drawn from the shared AnimationClass.rand, while
            // SetRandomFrame later draws from the separate Random created above.
            framePos = new Point(AnimationClass.rand.Next(0, frameX + 1), AnimationClass.rand.Next(0, frameY + 1));
            frameWidth = (int)(texture.Width / (frameX+1) + 0.5f);
            frameHeight = (int)(texture.Height / (frameY+1) + 0.5f);
            frameRect = new Rectangle(
                framePos.X * frameWidth,
                framePos.Y * frameHeight,
                frameWidth,
                frameHeight);
        }

        /// <summary>
        /// Picks a new cell with the stored Random and rebuilds frameRect. It changes only the
        /// struct instance it is called on.
        /// </summary>
        public void SetRandomFrame()
        {
            framePos = new Point(rand.Next(0, frameX + 1), rand.Next(0, frameY + 1));
            frameRect = new Rectangle(
                framePos.X * frameWidth,
                framePos.Y * frameHeight,
                frameWidth,
                frameHeight);
        }
    }

    public static class AnimationClass
    {
	    public static Random rand = new Random();
        public const int ANIMATION_X_FRAMES = 7;
        public const int ANIMATION_Y_FRAMES = 1;
        public const bool IS_FRAME_RANDOM = true;


        /// <summary>
        /// The two names are joined with no separator, so foldername must end with one.
        /// </summary>
        public static Texture2D LoadAnimation(ContentManager Content, string foldername, string assetname)
        {

            return Content.Load<Texture2D>(foldername + assetname);
        }

        static AnimationStruct SetFrameCoords(AnimationStruct animate)
        {
            animate.frameRect.X = animate.framePos.X * animate.frameWidth;
            animate.frameRect.Y = animate.framePos.Y * animate.frameHeight;


            return animate;
        }

        /// <summary>
        /// Steps across a row, then down to the first column of the next row. With frameX 7 and
        /// frameY 1, (7,0) becomes (0,1), and (7,1) wraps to (0,0) and raises the reset flag.
        /// </summary>
        static AnimationStruct GetNextFrame(AnimationStruct animate)
        {
            if (animate.framePos.X < animate.frameX)
            {
                animate.framePos.X++;
            }
	        else
	        {
                animate.framePos.X = 0;
                if (animate.framePos.Y < animate.frameY)
                {
                    animate.framePos.Y++;
                }
        	    // animation restart
		        else
		        {
                    animate.framePos.Y = 0;
                    animate.FLAG_animationReset = true;
                }
            }
            return animate;
        }

        /// <summary>
        /// The argument is a copy, so the caller's variable keeps its old frame unless the returned
        /// struct is stored.
        /// </summary>
        public static AnimationStruct UpdateAnimations(AnimationStruct animate, float deltaTime)
        {
            animate.frameTimer += deltaTime;

            // This is a loop, so one long delta can advance several frames: with frameNextTime
            // 0.05 and a delta of 0.12, two frames pass and 0.02 stays in frameTimer.
            // frameNextTime must be positive or the loop never ends.
            while (animate.frameTimer >= animate.frameNextTime)
            {
                animate.frameTimer -= animate.frameNextTime;

                // == GET NEXT FRAME ==
                animate = GetNextFrame(animate);

                // == ANIMATION FRAME SETUP ==
                animate = SetFrameCoords(animate);

                
            }
                return animate;
        }

        /// <summary>
        /// Random.Next throws ArgumentOutOfRangeException if the sprite is larger than the area,
        /// making the maximum less than the minimum.
        /// </summary>
        public static Vector2 SetRandomPositon(Rectangle displayRect, AnimationStruct animate)
        {
            // The exclusive upper bound keeps the sprite's far edge inside the area: an 800-wide
            // area at X 0 with a 32-wide frame gives X from 0 to 767. If the sprite and the area
            // are the same size, Next returns the minimum.
            return
                new Vector2(
                    rand.Next(
                        displayRect.X,
                        displayRect.X + displayRect.Width - animate.frameRect.Width),
                    rand.Next(
                        displayRect.Y,
                        displayRect.Y + displayRect.Height - animate.frameRect.Height));
        }
    }
}
