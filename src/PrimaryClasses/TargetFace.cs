/*
 * Builds random face images from numbered body part textures and unlocks the parts over time. Each
 * BodyPartCollection loads every texture of one feature and hands them out in random order, one
 * per AddBodyPart call. TargetFace keeps four of them (hair, eyes, mouth, nose) in
 * bodyFeatureCollection. AddBodyPartToGame unlocks one part from a random feature that still has
 * locked parts. LetsPutASmileOnThatFace then stacks one random unlocked texture per feature into a
 * new 200 by 200 render target, or returns those textures as a list. ResetBodyCollections must run
 * before parts are added or faces drawn, because until then no part is available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.PrimaryClasses
{
    class TargetFace
    {
        #region Structures

        #region BodyPartCollection

        /// <summary>
        /// Collections are structs: every copy shares the same List objects, but AllAvailible, and
        /// PartsLeft once reassigned, belong to a single copy. Code that changes a collection held
        /// in a List entry must copy it out, call the method and store it back.
        /// </summary>
        public struct BodyPartCollection
        {
            Random rand;
            string Folder;
            int NumberOfParts;
            public bool AllAvailible;
            /// <summary>
            /// BodyCollection holds every loaded texture, with index 0 being file 1. PartsLeft
            /// holds the indexes still locked, and BodyIndexList is the full 0..number-1 list that
            /// resets copy from.
            /// </summary>
            List<Texture2D> BodyCollection;
            public List<Texture2D> AvailableParts;
            List<int> PartsLeft;
            List<int> BodyIndexList;
            public BodyPartCollection(Microsoft.Xna.Framework.Content.ContentManager Content, string Folder, int number)
            {
                AllAvailible = false;
                rand = new Random();
                this.Folder = Folder;
                NumberOfParts = number;
                BodyCollection = new List<Texture2D>();
                BodyIndexList = new List<int>();
                AvailableParts = new List<Texture2D>();
                PartsLeft = new List<int>();

                // The constructor leaves PartsLeft and AvailableParts empty, so ResetBodyParts
                // must be called before AddBodyPart or GetBodyPartIndex give usable results.
                BodyCollection = LoadCollectionList(Content, Folder, number);
                BodyIndexList = LoadIndexList(number);

            }

            /// <summary>
            /// Starts over with every part locked and then unlocks one at once, so a reset
            /// collection has at least one available part whenever number is positive.
            /// </summary>
            public void ResetBodyParts()
            {
                AllAvailible = false;
                AvailableParts.Clear();
                PartsLeft = new List<int>(BodyIndexList);
                AddBodyPart();
            }

            public Texture2D GetBodyPart(int index)
            {
                return AvailableParts[index];
            }

            /// <summary>
            /// Picks a random position in AvailableParts for use with GetBodyPart. With nothing
            /// available, rand.Next(0, 0) returns 0, which GetBodyPart cannot index.
            /// </summary>
            public int GetBodyPartIndex()
            {
                int rand_index = rand.Next(0, AvailableParts.Count);
                return (rand_index);
            }

            /// <summary>
            /// Moves one random locked texture into AvailableParts. With twelve eyes, the reset
            /// unlocks one and eleven more calls unlock the rest, the last of them setting
            /// AllAvailible; later calls only return the list.
            /// </summary>
            public List<Texture2D> AddBodyPart()
            {
                if (!AllAvailible)
                {
                    int randIndex = PartsLeft[rand.Next(0, PartsLeft.Count)];
                    

                    AvailableParts.Add(BodyCollection[randIndex]);
                    PartsLeft.Remove(randIndex);

                    if (PartsLeft.Count == 0)
                    {
                        AllAvailible = true;
                    }
                }
                return AvailableParts;
            }
            

            
        }

        #endregion BodyPartCollection

        #endregion Structures

        #region Constants

        /// <summary>
        /// Size of every face render target.
        /// </summary>
        const int RectBoundsWidth = 200;
        const int RectBoundsHeight = 200;

        #region BodyConstants

        /// <summary>
        /// Texture names are BODY_NAME, then a feature prefix, then a 1-based number, for example
        /// Body/Eyeballs/eye1 through Body/Eyeballs/eye12.
        /// </summary>
        const string BODY_NAME = "Body/";

        const string EYE_NAME = "Eyeballs/eye";
        const int NUMER_OF_EYES = 12;

        const string FACE_NAME = "FaceShape/face";
        const int NUMER_OF_FACES = 6;


        const string HAIR_NAME = "HairStyle/hair";
        const int NUMER_OF_HAIRS = 12;

        const string MOUTH_NAME = "Mouthpiece/mouth";
        const int NUMER_OF_MOUTHS = 7;


        const string NOSE_NAME = "Nosepiece/nose";
        const int NUMER_OF_NOSES = 7;

        #endregion BodyConstants

        #endregion Constants

        #region Fields

        Rectangle TargetRect;

        public BodyPartCollection EyeCollection;
        public BodyPartCollection FaceCollection;
        public BodyPartCollection HairCollection;
        public BodyPartCollection MouthCollection;
        public BodyPartCollection NoseCollection;

        public RenderTarget2D FaceTarget;

        public Random rand;

        /// <summary>
        /// Set when every feature in bodyFeatureCollection has all its parts unlocked; after that,
        /// AddBodyPartToGame does nothing.
        /// </summary>
        public bool AllFeaturesAvailable;

        /// <summary>
        /// bodyFeaturesIndexes lists every feature position; bodyFeaturesLeft is the subset whose
        /// collection still has locked parts.
        /// </summary>
        public List<int> bodyFeaturesIndexes;
        public List<int> bodyFeaturesLeft;

        /// <summary>
        /// Struct copies of the feature collections. The public fields keep their own copies, which
        /// share the texture lists but do not see PartsLeft or AllAvailible changes made through
        /// this list.
        /// </summary>
        public List<BodyPartCollection> bodyFeatureCollection;



        #endregion Fields

        #region Initialize

        public TargetFace(Microsoft.Xna.Framework.Content.ContentManager Content, GraphicsDevice graphics)
        {
            rand = new Random();

            bodyFeatureCollection = new List<BodyPartCollection>();
            bodyFeaturesIndexes = new List<int>();
            bodyFeaturesLeft = new List<int>();


            AllFeaturesAvailable = false;
            
            LoadBodyCollections(Content);

            // Order matters: the index list is built from the count of bodyFeatureCollection, so
            // the features must be added first.
            AddBodyCollectionToBodyFeatures();
            CreateBodyFeatureIndexList();

            Point size = new Point(RectBoundsWidth, RectBoundsHeight);
            TargetRect = new Rectangle(0, 0, size.X, size.Y);
            FaceTarget = Game1.InitializeRenderTarget(graphics, TargetRect);
        }

        private void CreateBodyFeatureIndexList()
        {
            for (int i = 0; i < bodyFeatureCollection.Count; i++)
            {
                bodyFeaturesIndexes.Add(i);
            }
            
        }

        /// <summary>
        /// This order sets the feature indexes (0 hair, 1 eyes, 2 mouth, 3 nose) and the draw order
        /// in LetsPutASmileOnThatFace. FaceCollection is loaded but not added.
        /// </summary>
        private void AddBodyCollectionToBodyFeatures()
        {
            bodyFeatureCollection.Add(HairCollection);
            bodyFeatureCollection.Add(EyeCollection);
            bodyFeatureCollection.Add(MouthCollection);
            bodyFeatureCollection.Add(NoseCollection);
        }

        private void LoadBodyCollections(Microsoft.Xna.Framework.Content.ContentManager Content)
        {
            EyeCollection = new BodyPartCollection(Content, EYE_NAME, NUMER_OF_EYES);
            FaceCollection = new BodyPartCollection(Content, FACE_NAME, NUMER_OF_FACES);
            HairCollection = new BodyPartCollection(Content, HAIR_NAME, NUMER_OF_HAIRS);
            MouthCollection = new BodyPartCollection(Content, MOUTH_NAME, NUMER_OF_MOUTHS);
            NoseCollection = new BodyPartCollection(Content, NOSE_NAME, NUMER_OF_NOSES);

        }

        #endregion Initialize

        #region Resetting

        /// <summary>
        /// Each entry is copied out, reset and written back, because resetting the temporary copy
        /// the List indexer returns would lose its new PartsLeft and AllAvailible.
        /// </summary>
        public void ResetBodyCollections()
        {
            AllFeaturesAvailable = false;

            for (int i = 0; i < bodyFeatureCollection.Count; i++)
            {
                BodyPartCollection face = bodyFeatureCollection[i];
                face.ResetBodyParts();
                bodyFeatureCollection[i] = face;
            }
            bodyFeaturesLeft = new List<int>(bodyFeaturesIndexes);
        }

        #endregion Resetting

        #region Body Parts

        /// <summary>
        /// Picks a random feature that still has locked parts, unlocks one of its textures and
        /// writes the struct back so the change sticks. A feature whose collection becomes full
        /// leaves bodyFeaturesLeft, and the last such removal sets AllFeaturesAvailable. If
        /// bodyFeaturesLeft is empty, rand.Next(0, 0) returns 0 and that 0 is used as the feature
        /// index.
        /// </summary>
        public void AddBodyPartToGame()
        {
            if (!AllFeaturesAvailable)
            {
                int pick = rand.Next(0, bodyFeaturesLeft.Count);
                int index = bodyFeaturesLeft.Count > 0 ? bodyFeaturesLeft[pick] : pick;
                BodyPartCollection face = bodyFeatureCollection[index];
                face.AddBodyPart();
                bodyFeatureCollection[index] = face;
                if (face.AllAvailible)
                {
                    bodyFeaturesLeft.Remove(index);
                    if (bodyFeaturesLeft.Count == 0)
                    {
                        AllFeaturesAvailable = true;
                    }
                }
            }
        }
        #endregion Body Parts

        #region Body Parts

        /// <summary>
        /// Draws into a new render target on each call and switches the device back to the back
        /// buffer before returning it. Every texture fills the whole target, so all layers share
        /// position and size.
        /// </summary>
        public Texture2D LetsPutASmileOnThatFace(SpriteBatch spriteBatch, GraphicsDevice graphics)
        {
            RenderTarget2D faceRender = Game1.InitializeRenderTarget(graphics, TargetRect);

            graphics.SetRenderTarget(faceRender);
            graphics.Clear(Color.Transparent);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            int[] featureIndexes = new int[bodyFeatureCollection.Count];
            for (int i = 0; i < bodyFeatureCollection.Count; i++)
            {
                // Hair and eyes (indexes 0 and 1) are always drawn; mouth and nose each appear
                // when rand.Next(0, 10) gives 3 to 9, a 7 in 10 chance.
                if (i <= 1 || rand.Next(0, 10) >= 3)
                {
                    int index = bodyFeatureCollection[i].GetBodyPartIndex();
                    featureIndexes[i] = index;
                    Texture2D newTexture = bodyFeatureCollection[i].GetBodyPart(index);

                    spriteBatch.Draw(newTexture, faceRender.Bounds, Color.White);
                }
            }

            spriteBatch.End();
            graphics.SetRenderTarget(null);
            return faceRender;
        }

        /// <summary>
        /// Returns one random available texture per feature, in bodyFeatureCollection order, and
        /// never skips a feature.
        /// </summary>
        public List<Texture2D> LetsPutASmileOnThatFace()
        {
            List<Texture2D> listOfFaceParts = new List<Texture2D>();

            int[] featureIndexes = new int[bodyFeatureCollection.Count];
            for (int i = 0; i < bodyFeatureCollection.Count; i++)
            {
                int index = bodyFeatureCollection[i].GetBodyPartIndex();
                featureIndexes[i] = index;
                Texture2D newTexture = bodyFeatureCollection[i].GetBodyPart(index);
                listOfFaceParts.Add(newTexture);
            }

            return listOfFaceParts;

        }

        /// <summary>
        /// Renders character i of word on its own into a target one font cell in size; a '^' draws
        /// FontClass.eggTex stretched to the cell instead of a glyph.
        /// </summary>
        public Texture2D GetCreditsLetter(SpriteBatch spriteBatch, GraphicsDevice graphics, Words word, int i)
        {
            RenderTarget2D letterRender = Game1.InitializeRenderTarget(graphics, new Rectangle(0, 0, FontClass.fontWidth, FontClass.fontHeight));

            graphics.SetRenderTarget(letterRender);
            graphics.Clear(Color.Transparent);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

            // letterList[i] holds the glyph's column and row in the font sheet; with a 16 by 16
            // cell, entry (3, 2) selects the cell at x 48, y 32.
            Rectangle source = new Rectangle(word.letterList[i][0] * FontClass.fontWidth, word.letterList[i][1] * FontClass.fontHeight, FontClass.fontWidth, FontClass.fontHeight);

            if (word.message[i] == '^')
            {
                spriteBatch.Draw(FontClass.eggTex, letterRender.Bounds, color:Color.White);
            }
            else
            {
                spriteBatch.Draw(FontClass.fontTex, letterRender.Bounds, source, Color.White);
            }

            
            spriteBatch.End();
            graphics.SetRenderTarget(null);

            return letterRender;
        }
        





        #endregion Body Parts

        #region Helper Functions

        /// <summary>
        /// Produces 0..number-1, the indexes PartsLeft is refilled from on each reset.
        /// </summary>
        private static List<int> LoadIndexList(int number)
        {
            List<int> list = new List<int>();
            
            for (int i = 0; i < number; i++)
            {
                list.Add(i);
            }

            return list;
        }

        private static List<Texture2D> LoadCollectionList(Microsoft.Xna.Framework.Content.ContentManager Content, string Folder, int number)
        {
            List<Texture2D> list = new List<Texture2D>();

            // The loop runs from 1 to number because texture names start at 1, so the texture for
            // file n lands at list index n-1.
            for (int i = 1; i < number + 1; i++)
            {
                list.Add(LoadBodyTexture(Content, Folder, i));
            }

            return list;
        }

        private static Texture2D LoadBodyTexture(Microsoft.Xna.Framework.Content.ContentManager Content, string Folder, int index)
        {
            string name = BODY_NAME + Folder + index.ToString();
            return Content.Load<Texture2D>(name);
        }

        public void AppendFacialFile()
        {
        }

        public void CloseFacialFile()
        {
        }

        #endregion Helper Functions



    }
}
