/*
 * Keeps a list of short-lived floating text messages that fade out over their lifetime, plus
 * helpers that spawn bursts of translucent copies flying outward from a word. Each initialize
 * method builds a TextStruct holding a Words object, a total and remaining life and a per-frame
 * position step, and most of them append it to Text. UpdateMessages must run every frame to count
 * life down by elapsed seconds, move each entry and drop the ones whose life has run out.
 * DrawMessages then draws what is left, scaling each color by remaining over total life. The GO
 * message is stored in GoNode rather than in Text, so these loops only see its burst copies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace HappyPong
{
    /// <summary>
    /// Per-message state read and changed by UpdateMessages and DrawMessages; mWord is what gets
    /// drawn, while mVector, the two lives and mPosChange drive it.
    /// </summary>
    public class TextStruct
    {
        public TextEffect textEffect;
        public int IDnumber;

        public string message;
        /// <summary>
        /// Current position; UpdateMessages advances it and copies it into mWord.position every
        /// frame, so it overrides any position set on mWord directly.
        /// </summary>
        public Vector2 mVector;
        /// <summary>
        /// Total life in seconds, fixed at creation; it is the denominator of the fade, so it must
        /// be above zero.
        /// </summary>
        public float mTLife;
        /// <summary>
        /// Remaining life in seconds, counted down by dt; once it is no longer above zero the entry
        /// is removed on the next update.
        /// </summary>
        public float mLife;
        public Color mColor;
        /// <summary>
        /// Added to mVector once per update without scaling by dt, so it is a step per frame; for
        /// example (0, 0.5) moves the text half a pixel down each frame.
        /// </summary>
        public Vector2 mPosChange;

        /// <summary>
        /// When true, DrawMessages zeroes mLife after the first draw, so the entry is drawn once
        /// and dropped by the next UpdateMessages.
        /// </summary>
        public bool showOnce;

        public Words mWord;

        public HUD.TransformColor colorChange;
        /// <summary>
        /// Only when true does UpdateMessages replace the word color from colorChange; only the
        /// two-color initializePoofyMessage sets it.
        /// </summary>
        public bool isColorChange;


    }

    public class TextEffect
    {
        public int IDnumber;

        public int drawCounter;
        public float scaleChange;

        public int time;
        public float interval;

    }


    public static class MessageClass
    {
        public static LightClass light = new LightClass();

        /// <summary>
        /// Copy count for the one-argument MakePoofyText, whose hard-coded 36-degree step spreads
        /// exactly these 10 copies around the circle.
        /// </summary>
        private const int poofCount = 10;

        private const int Scale = 1;
        private const int LifeMin = 5;
        private const int LifeMax = 20;
        private const int LifeDivider = 10;
        /// <summary>
        /// Random.Next excludes the upper bound of each Min/Max pair here, so the preset alpha
        /// drawn for a burst copy is 0..74.
        /// </summary>
        private const int PresetAlphaMin = 0;
        private const int PresetAlphaMax = 75;
        private const int ChangeMin = 0;
        private const int ChangeMax = 20;
        private const int ChangeXDivider = 10;



        /// <summary>
        /// Live messages in creation order; the initialize methods append entries, and only
        /// UpdateMessages or ResetMessages remove them.
        /// </summary>
        public static LinkedList<TextStruct> Text = new LinkedList<TextStruct>();

        /// <summary>
        /// Holds the entry built by initializeGOMessage, which is not added to Text, so
        /// UpdateMessages and DrawMessages never process it.
        /// </summary>
        public static TextStruct GoNode = new TextStruct();
        public static TextStruct StargNode = new TextStruct();

        public static LightClass.ValueChange alphaChange = LightClass.ValueChange.notChanging;

        /// <summary>
        /// Set by UpdateMessages to the last frame's elapsed seconds and stays readable until the
        /// next call.
        /// </summary>
        public static float dt;

        public static Vector2 centerString;

        //__________________________________________________________________
        // Functions ______________________________________________________

        public static void ResetMessages()
        {
            // reset all messages
            Text.Clear();
        }

        /// <summary>
        /// Appends a message at pos that drifts by change each frame and fades out with no color
        /// transition.
        /// </summary>
        public static void initializeNewMessage(string message, Vector2 pos,
                                            float Life, Color color, Vector2 change, float scale, Point size)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mVector = pos;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.mPosChange = change;

            // set the devused word
            temp.mWord = new Words(message, pos, color, size, Point.Zero);

            temp.mWord.color = color;

            temp.isColorChange = false;
            temp.showOnce = false;

            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Same setup as initializeNewMessage; the MakePoofyText overloads with random alpha call
        /// it for every burst copy.
        /// </summary>
        public static void initializePoofyMessage(string message, Vector2 pos,
                                            float Life, Color color, Vector2 change, float scale, Point size)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mVector = pos;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = change;

            // set the devused word
            temp.mWord = new Words(message, pos, color, size, Point.Zero);

            temp.mWord.color = color;
            temp.showOnce = false;


            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Two-color variant: the word starts as Icolor and UpdateMessages sets its color from
        /// colorChange every frame using total and remaining life.
        /// </summary>
        public static void initializePoofyMessage(string message, Vector2 pos,
                                            float Life, Color Icolor, Color Fcolor, Vector2 change, float scale, Point size)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mVector = pos;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = Icolor;

            temp.isColorChange = true;
            // Set up before the entry is appended because isColorChange is already true, so the
            // very first UpdateMessages reads colorChange.
            temp.colorChange.ResetTransformColor(Icolor, Fcolor);
            temp.mPosChange = change;

            // set the devused word
            temp.mWord = new Words(message, pos, Icolor, size, Point.Zero);

            temp.mWord.color = Icolor;
            temp.showOnce = false;


            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Appends a message laid out in a band the full width of Game1.textAreaRect and 20 high at
        /// yPercentPos, and adds a burst of poofCount copies of it.
        /// </summary>
        public static void initializeNewItemMessage(string message, 
                                            float Life, float yPercentPos, Color color, Vector2 change, float scale, Point size)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = change;

            // get position based on size of the string.
            temp.mWord = new Words(message, size, Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, yPercentPos, 100, 20));
            // Taken from the word after the Words constructor placed it, because UpdateMessages
            // overwrites the word position with mVector on every frame.
            temp.mVector = temp.mWord.position;

            temp.mWord.color = color;
            temp.showOnce = false;


            // actual message
            MakePoofyText(temp.mWord);


            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Appends a message centered on sourceRect that moves vertically by Ychange per frame,
        /// together with poofCount burst copies.
        /// </summary>
        public static void initializeNewCollisionMessage(string message,
                                            Rectangle sourceRect, float Life, Color color, float Ychange, Point size)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = new Vector2(0, Ychange);


            // set words
            temp.mWord = new Words(message, size, sourceRect);
            // Centering runs before mVector is read below, so the centered position, not the one
            // from the constructor, is what UpdateMessages carries forward.
            temp.mWord.CenterWord(sourceRect);

            temp.mWord.color = color;
            temp.mVector = temp.mWord.position;

            // The burst copies are appended before the message itself, so they sit earlier in Text
            // and are drawn first.
            MakePoofyText(temp.mWord);

            temp.showOnce = false;


            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Same as the other overload, but the burst has count copies spread 360 / count degrees
        /// apart.
        /// </summary>
        public static void initializeNewCollisionMessage(string message,
                                            Rectangle sourceRect, float Life, Color color, float Ychange, Point size, int count)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = new Vector2(0, Ychange);


            // set words
            temp.mWord = new Words(message, size, sourceRect);
            temp.mWord.CenterWord(sourceRect);

            temp.mWord.color = color;
            temp.mVector = temp.mWord.position;

            MakePoofyText(temp.mWord, count);

            temp.showOnce = false;


            //add node to list.
            Text.AddLast(temp);
        }

        /// <summary>
        /// Builds a centered message like initializeNewCollisionMessage but stores it in GoNode;
        /// its count burst copies last the full Life and use a Red to Black color transition.
        /// </summary>
        public static void initializeGOMessage(string message,
                                            Rectangle sourceRect, float Life, Color color, float Ychange, Point size, int count)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = new Vector2(0, Ychange);


            // set words
            temp.mWord = new Words(message, size, sourceRect);
            temp.mWord.CenterWord(sourceRect);

            temp.mWord.color = color;
            temp.mVector = temp.mWord.position;

            MakePoofyText(temp.mWord, count, Life, Color.Red, Color.Black);

            temp.showOnce = false;


            //set the go node.
            GoNode = temp;
        }

        /// <summary>
        /// Builds a centered message and three bursts of count copies each, so 3 * count entries
        /// reach Text, each burst with its own color pair and Life seconds.
        /// </summary>
        public static void initializeStartMessage(string message,
                                            Rectangle sourceRect, float Life, Color color, float Ychange, Point size, int count)
        {
            //make struct
            TextStruct temp = new TextStruct();

            //set the start values
            temp.message = message;
            temp.mLife = Life;
            temp.mTLife = Life;
            temp.mColor = color;
            temp.isColorChange = false;
            temp.mPosChange = new Vector2(0, Ychange);


            // set words
            temp.mWord = new Words(message, size, sourceRect);
            temp.mWord.CenterWord(sourceRect);

            temp.mWord.color = color;
            temp.mVector = temp.mWord.position;

            // All three bursts use the same angles, so matching copies travel in the same
            // directions at their own random speeds.
            MakePoofyText(temp.mWord, count, Life, Color.Blue, Color.Green);
            MakePoofyText(temp.mWord, count, Life, Color.Orange, Color.Green);
            MakePoofyText(temp.mWord, count, Life, Color.Green, Color.White);


            temp.showOnce = false;
        }


        /// <summary>
        /// Call once per frame; in one pass it lowers every mLife by the elapsed seconds, moves the
        /// live entries by their step and removes the expired ones.
        /// </summary>
        public static void UpdateMessages(GameTime gameTime)
        {
            // Marks whether the node just processed survives; reset for each node so one live node
            // cannot keep the next alive.
            bool isGood = false;

            // The whole elapsed time in seconds. For example, 16 ms gives dt = 0.016.
            dt = (float)gameTime.ElapsedGameTime.TotalSeconds;



            LinkedListNode<TextStruct> currentNode = Text.First;

            //update all messages that are alive
            while (currentNode != null)
            {
                //reset the flag
                isGood = false;

                //update.
                currentNode.Value.mLife -= dt;

                // An entry whose life reaches exactly zero counts as expired, as does one created
                // with zero life.
                if (currentNode.Value.mLife > 0)
                {
                    //update the messag position
                    currentNode.Value.mVector += currentNode.Value.mPosChange;

                    currentNode.Value.mWord.position = currentNode.Value.mVector;


                    // The transition color is written into the word before DrawMessages applies
                    // the life fade on top of it.
                    if (currentNode.Value.isColorChange)
                    {
                        currentNode.Value.mWord.color =
                            currentNode.Value.colorChange.getTransformColor(currentNode.Value.mTLife,
                            currentNode.Value.mLife);
                    }

                    isGood = true;
                }

                // The cursor moves on before any removal, because removing the current node first
                // would leave no valid Next to continue from.
                currentNode = currentNode.Next;

                // With a next node the expired one is its Previous; at the end of the list it is
                // the last node. Example: with entries A, B and B expired, currentNode becomes
                // null and RemoveLast drops B.
                if (!isGood)
                {
                    //if next node, remove previous node => current node != null
                    // else remove point to last object
                    if (currentNode != null)
                        Text.Remove(currentNode.Previous);
                    else
                        Text.RemoveLast();
                }

            } // end while loop.. end of loop

        }  // END UPDATE MESSAGES

        /// <summary>
        /// Draws every entry in Text in list order through FontClass; it removes nothing, so
        /// expired entries leave only on the next UpdateMessages.
        /// </summary>
        public static void DrawMessages(SpriteBatch spriteBatch)
        {
            LinkedListNode<TextStruct> currentNode = Text.First;


            //draw all messages that are alive.
            while (currentNode != null)
            {
                //draw

                Words word = currentNode.Value.mWord;
                // The fade factor is remaining over total life; with mLife 0.5 of mTLife 2 every
                // channel, alpha included, is drawn at a quarter of the word color.
                word.color = FadeColorByTime(currentNode.Value.mLife, currentNode.Value.mTLife, word.color);

                FontClass.DrawWord(spriteBatch, word);

                //update if has to show only once
                if (currentNode.Value.showOnce)
                    currentNode.Value.mLife = 0;

                currentNode = currentNode.Next;
            }

        }

        /// <summary>
        /// Scales totalValue by timer / startTime and rounds to the nearest integer; timer within
        /// 0..startTime and startTime above zero keep the result within 0..totalValue.
        /// </summary>
        public static byte FadeValueByTime(float timer, float startTime, byte totalValue)
        {
            // Adding 0.5 before the cast rounds instead of truncating: timer 0.3, startTime 1 and
            // value 255 give 76.5 + 0.5 = 77.
            return (byte)((timer * totalValue) / startTime + 0.5f);
        }

        /// <summary>
        /// Applies the same factor to R, G, B and A, so the whole color darkens and turns
        /// transparent together.
        /// </summary>
        public static Color FadeColorByTime(float timer, float startTime, Color totalColor)
        {

            return new Color(FadeValueByTime(timer, startTime, totalColor.R),
                FadeValueByTime(timer, startTime, totalColor.G), FadeValueByTime(timer, startTime, totalColor.B),
                    FadeValueByTime(timer, startTime, totalColor.A));


        }

        /// <summary>
        /// Creates poofy text that expands outward in all directions
        /// </summary>
        public static void MakePoofyText(Words word)
        {
            // Each copy gets its own random alpha through Game1.light.ChangePresetAlpha, but all
            // share the word's message, start position and size.
            Random rand = new Random();

            // make multiple texts that expand in 360 degree directions
            for (int i = 0; i < poofCount; i++)
            {

                // Ten copies are spaced 36 degrees apart, covering 0 to 324 degrees. Each lives
                // 0.5 to 1.9 seconds (5..19 / 10) and moves 0 to 1.9 pixels a frame (0..19 / 10).
                initializePoofyMessage(
            word.message, word.position, rand.Next(LifeMin, LifeMax) / (float)LifeDivider, Game1.light.ChangePresetAlpha(word.color, (byte)rand.Next(PresetAlphaMin, PresetAlphaMax)), Physics.CalculateVector(36 * i, rand.Next(ChangeMin, ChangeMax) / (float)ChangeXDivider, true), 1, word.size);
            }
        }

        /// <summary>
        /// Spreads count copies in steps of 360 / count degrees with integer division; count 7
        /// gives 51-degree steps ending at 306. With count 0 the loop never runs, so no division
        /// happens.
        /// </summary>
        public static void MakePoofyText(Words word, int count)
        {
            Random rand = new Random();

            // make multiple texts that expand in 360 degree directions
            for (int i = 0; i < count; i++)
            {

                initializePoofyMessage(
            word.message, word.position, rand.Next(LifeMin, LifeMax) / (float)LifeDivider, Game1.light.ChangePresetAlpha(word.color, (byte)rand.Next(PresetAlphaMin, PresetAlphaMax)), Physics.CalculateVector(360 / count * i, rand.Next(ChangeMin, ChangeMax) / (float)ChangeXDivider, true), 1, word.size);
            }
        }

        /// <summary>
        /// Like the count overload, but every copy lives exactly life seconds and changes color
        /// from Icolor to Fcolor instead of getting a random alpha.
        /// </summary>
        public static void MakePoofyText(Words word, int count, float life, Color Icolor, Color Fcolor)
        {
            Random rand = new Random();

            // make multiple texts that expand in 360 degree directions
            for (int i = 0; i < count; i++)
            {

                initializePoofyMessage(
            word.message, word.position, life, Icolor, Fcolor, Physics.CalculateVector(360 / count * i, rand.Next(ChangeMin, ChangeMax) / (float)ChangeXDivider, true), 1, word.size);
            }
        }

        /// <summary>
        /// All count copies move by the same per-frame step, so they travel together as a group;
        /// only their life and alpha differ.
        /// </summary>
        public static void MakePoofyText(Words word, int count, Vector2 direction)
        {
            Random rand = new Random();

            // make multiple texts that move in the given direction
            for (int i = 0; i < count; i++)
            {

                initializePoofyMessage(
            word.message, word.position, rand.Next(LifeMin, LifeMax) / (float)LifeDivider, Game1.light.ChangePresetAlpha(word.color, (byte)rand.Next(PresetAlphaMin, PresetAlphaMax)), direction, 1, word.size);
            }
        }



    }


}
