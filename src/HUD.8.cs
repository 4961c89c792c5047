using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong
{
    /// <summary>
    /// What every menu shares: the menu input, the highlight transformation, the border, the
    /// backdrop and the control hints at the bottom of the screen.
    /// </summary>
    public static partial class HUD
    {
        #region Layout
        public const string HUD_FOLDER = "HUD/";
        public const string NOTE_FOLDER = "SoundFX/Notes/";
        public const int NUMBER_OF_NOTES = 4;
        /// <summary>Seconds one highlight move takes.</summary>
        public const float TRANSFORMATION_TIME = 0.2f;

        /// <summary>Copies in a word's burst, and also the first row height (in %) of several screens.</summary>
        public static int HUDpoofyTextCount = 10;
        /// <summary>The fourth of the rows 10, 20, 30, 40, 50 (in % of the text area).</summary>
        public static int Option_2of4 = 40;
        /// <summary>Letters across the text area for the page counter, which fills a quarter of it.</summary>
        public static int Option_3of4 = 44;
        /// <summary>Height of one line strip, in % of the text area.</summary>
        public static int ocialRectMax = 10;
        /// <summary>Letters across the text area for the navigation hints.</summary>
        public static int charSizeControl = 50;

        public static Rectangle rect_nav_left;
        public static Rectangle rect_nav_Right;
        #endregion

        #region Art
        public static Texture2D HUDborderTex;
        public static Texture2D HUDborderTexBK;
        public static Texture2D tex_button_face1;
        public static Texture2D tex_button_face2;
        public static AnimationStruct HUDborderAnime;
        static Texture2D readBkTex;
        static Texture2D lockTex;
        static Words skipWord;
        static Words leftNavWord;
        static Words rightNavWord;
        #endregion

        #region Transformation scratch values
        static Color curToActiveColor;
        static Color destToActiveColor;
        static Color curToNonActiveColor;
        static Color destToNonActiveColor;
        static Rectangle prevBorderRect;
        static Rectangle destBorderRect;
        #endregion

        /// <summary>
        /// Loads the shared menu art and sounds and lays out what depends on the text area, so it
        /// runs after Game1 has computed the screen rectangles.
        /// </summary>
        public static void LoadContent(ContentManager Content)
        {
            HUDborderTex = Content.Load<Texture2D>(HUD_FOLDER + "border");
            HUDborderTexBK = Content.Load<Texture2D>(HUD_FOLDER + "borderBK");
            tex_button_face1 = Content.Load<Texture2D>(HUD_FOLDER + "buttonFace1");
            tex_button_face2 = Content.Load<Texture2D>(HUD_FOLDER + "buttonFace2");
            readBkTex = Content.Load<Texture2D>(HUD_FOLDER + "readBK");
            lockTex = Content.Load<Texture2D>(HUD_FOLDER + "lock");
            HUDborderAnime = new AnimationStruct(HUDborderTex, AnimationClass.ANIMATION_X_FRAMES, AnimationClass.ANIMATION_Y_FRAMES, false, rand, 0.08f);

            noteList.Clear();
            for (int i = 1; i <= NUMBER_OF_NOTES; i++)
                noteList.Add(Content.Load<SoundEffect>(NOTE_FOLDER + "note" + i));

            rect_nav_left = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 93, 4, 7);
            rect_nav_Right = Game1.CalculateRectangleLocation(Game1.textAreaRect, 96, 93, 4, 7);
            leftNavWord = new Words("<", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), rect_nav_left, activeColor);
            rightNavWord = new Words(">", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), rect_nav_Right, activeColor);
            skipWord = new Words("Enter: Skip", FontClass.getSize(charSizeControl, Game1.textAreaRect.Width), rect_nav_Right, Color.White);
            skipWord.RightCenterAllignWord(rect_nav_Right);
        }

        /// <summary>Runs the border's animation; Game1 calls it once a frame.</summary>
        public static void UpdateBorderAnimation(float deltaTime)
        {
            HUDborderAnime = AnimationClass.UpdateAnimations(HUDborderAnime, deltaTime);
        }

        #region Input
        /// <summary>
        /// This frame's menu command from the keyboard (arrows, Enter = OK, Backspace or Escape =
        /// Return) or the active pad (stick or D-pad, A = OK, B = Return). It only reads the
        /// states InputClass took this frame, so several calls in one frame agree.
        /// </summary>
        public static SelectCommands GetSelectCommands()
        {
            if (Game1.CheckKey(GameKeys.Up, Condition.Just_Pressed) || InputClass.IsXbox_Selection_Up())
                return SelectCommands.Up;
            if (Game1.CheckKey(GameKeys.Down, Condition.Just_Pressed) || InputClass.IsXbox_Selection_Down())
                return SelectCommands.Down;
            if (Game1.CheckKey(GameKeys.Left, Condition.Just_Pressed) || InputClass.IsXbox_Selection_Left())
                return SelectCommands.Left;
            if (Game1.CheckKey(GameKeys.Right, Condition.Just_Pressed) || InputClass.IsXbox_Selection_Right())
                return SelectCommands.Right;
            if (Game1.CheckKey(GameKeys.Enter, Condition.Just_Pressed) || InputClass.CheckXbox_A_buttonJustPressed())
                return SelectCommands.OK;
            if (Game1.CheckKey(GameKeys.Backspace, Condition.Just_Pressed) || Game1.CheckKey(GameKeys.Escape, Condition.Just_Pressed) ||
                InputClass.CheckXbox_B_buttonJustPressed())
                return SelectCommands.Return;
            return SelectCommands.None;
        }
        #endregion

        #region Transformation
        /// <summary>
        /// Starts a highlight move from the colours and rectangles the screen has just captured.
        /// </summary>
        public static void StartTransformation()
        {
            HUDTransformations.toActiveColor.ResetTransformColor(curToActiveColor, destToActiveColor);
            HUDTransformations.toNonActiveColor.ResetTransformColor(curToNonActiveColor, destToNonActiveColor);
            HUDTransformations.transRect = new TransformRect(prevBorderRect, destBorderRect);
            transformationTimer = TRANSFORMATION_TIME;
            isTranformationAction = true;
        }

        public static void UpdateTransformation(GameTime gameTime)
        {
            transformationTimer -= gameTime.ElapsedGameTime.TotalSeconds;
            if (transformationTimer <= 0)
            {
                transformationTimer = 0;
                isTranformationAction = false;
            }
        }

        /// <summary>
        /// The colour of the entry gaining focus: every screen hands it to its new button while
        /// the move runs.
        /// </summary>
        public static Color GetTransToActiveColor()
        {
            return HUDTransformations.toActiveColor.getTransformColor(TRANSFORMATION_TIME, transformationTimer);
        }

        /// <summary>
        /// The colour of the entry losing focus: every screen hands it to its previous button
        /// while the move runs.
        /// </summary>
        public static Color GetTransToNonActiveColor()
        {
            return HUDTransformations.toNonActiveColor.getTransformColor(TRANSFORMATION_TIME, transformationTimer);
        }

        public static Rectangle GetTransBorderRect()
        {
            return HUDTransformations.transRect.getTransformRect(TRANSFORMATION_TIME, transformationTimer);
        }
        #endregion

        #region Drawing
        /// <summary>A dimming layer over the whole screen; each call darkens it further.</summary>
        public static void DrawReadBk(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(readBkTex, Game1.screenRect, Color.White);
        }

        /// <summary>
        /// The animated frame around a word, over its background, with the button faces beside
        /// it when isButtonFaces is set.
        /// </summary>
        public static void DrawBorder(SpriteBatch spriteBatch, Words word, bool isBackground, bool isButtonFaces)
        {
            Rectangle border = word.GetBorder(5);
            if (isBackground)
                spriteBatch.Draw(HUDborderTexBK, border, Color.White);
            spriteBatch.Draw(HUDborderTex, border, HUDborderAnime.frameRect, Color.White);
            if (isButtonFaces)
            {
                spriteBatch.Draw(tex_button_face1, word.GetSquareToLeftOfWord(0.25f), Color.White);
                spriteBatch.Draw(tex_button_face2, word.GetSquareToRightOfWord(0.25f), Color.White);
            }
        }

        /// <summary>
        /// The control hints along the bottom of the screen; each flag shows one hint.
        /// </summary>
        public static void DrawControlWords(SpriteBatch spriteBatch, bool isOK, bool isLeft, bool isBack, bool isSelect, bool isNext,
            bool isPaused, bool isUp, bool isDown, bool isRight, bool isPage)
        {
            DrawControlWords(spriteBatch, isOK, isLeft, isBack, isSelect, isNext, false, isPaused, isUp, isDown, isRight, isPage);
        }

        /// <summary>
        /// The form for the last page of a paged screen, where Enter is done rather than next.
        /// </summary>
        public static void DrawControlWords(SpriteBatch spriteBatch, bool isOK, bool isLeft, bool isBack, bool isSelect, bool isNext,
            bool isDone, bool isPaused, bool isUp, bool isDown, bool isRight, bool isPage)
        {
            List<string> hints = new List<string>();
            if (isOK) hints.Add("Enter: OK");
            if (isBack) hints.Add("Backspace: Back");
            if (isSelect) hints.Add("Arrows: Select");
            if (isNext) hints.Add("Enter: Next");
            if (isDone) hints.Add("Enter: Done");
            if (isPage) hints.Add("Left/Right: Page");
            if (isUp) hints.Add("Up");
            if (isDown) hints.Add("Down");
            if (isPaused) hints.Add("(Paused)");
            if (hints.Count > 0)
            {
                Rectangle strip = Game1.CalculateRectangleLocation(Game1.textAreaRect, 5, 93, 90, 7);
                string hintLine = string.Join("   ", hints);
                Words hintWord = new Words(hintLine, FontClass.getSize(System.Math.Max(72, hintLine.Length), strip.Width), strip, Color.White);
                FontClass.DrawWord(spriteBatch, hintWord);
            }
            if (isLeft)
                FontClass.DrawWord(spriteBatch, leftNavWord);
            if (isRight)
                FontClass.DrawWord(spriteBatch, rightNavWord);
        }

        /// <summary>The padlock over what the trial does not show.</summary>
        public static void DrawLock(SpriteBatch spriteBatch, Rectangle rect)
        {
            spriteBatch.Draw(lockTex, rect, Color.White);
        }

        public static void DrawSkipWord(SpriteBatch spriteBatch)
        {
            FontClass.DrawWord(spriteBatch, skipWord);
        }
        #endregion

        /// <summary>Lets the player hear the sound-effect volume.</summary>
        public static void PlayRandomNote()
        {
            if (noteList.Count > 0)
                noteList[rand.Next(noteList.Count)].Play();
        }
    }
}
