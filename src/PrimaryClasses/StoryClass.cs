/*
 * Runs the opening sequence: a seizure warning that fades in, waits for a confirm press and fades
 * out, then an illustrated story whose panels fade in and out in step with a song. SetUpScenes
 * loads the song, every panel and the warning words once. Start arms the warning, and Update
 * advances it each frame. When the warning's fade-out ends, ResetStory starts the song and sets
 * isMovieStarted. From then on, panel visibility follows MediaPlayer.PlayPosition. A press after
 * half a second of song, or the song stopping once timer passes 35 seconds, hands off to the
 * Splash screen and the menu song.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using HappyPong.StateMachine;
using System.Collections.Generic;
using HappyPong.PrimaryClasses;




namespace HappyPong.PrimaryClasses
{

    public static class StoryClass
    {
        /// <summary>
        /// Length in seconds of the warning fade-in; Update also uses it as the fade-out length.
        /// </summary>
        private const float warningfadeInTime = 1f;
        private const float warningfadeOutResetTime = 1f;


        /// <summary>
        /// One story panel: a texture placed at a percentage sub-rectangle of the story area and
        /// shown between timeI and timeF, measured in song seconds. Because this is a struct,
        /// Update changes only the copies held in sceneList; the named scene fields keep their
        /// initial state.
        /// </summary>
        public struct SceneStruct
        {
            private int X /*percent*/, Y /*percent*/, W /*percent*/, H /*percent*/; //source area rect
            private float timeI, endFadeInTime, timeF, startFadeOutTime;//seconds
            private float sceneLength, fadeInLength, fadeOutLenth;//seconds
            private bool isDrawing;
            private Color color;
            private HUD.TransformColor fadeInColor, fadeOutColor;
            private string assetName;
            private Texture2D tex;
            private Rectangle rect_calculate;
            private Rectangle rect_draw;
            public SceneStruct(ContentManager Content, Rectangle rect_calculate, string assetName, int X, int Y, int W, int H, float timeI, float timeF)
            {
                this.assetName = assetName;
                this.tex = Content.Load<Texture2D>("Movies/" + this.assetName);
                this.X = X;
                this.Y = Y;
                this.W = W;
                this.H = H;

                this.rect_calculate = rect_calculate;
                // The screen rectangle is computed once from the percentages, so it does not
                // follow later changes to the area.
                this.rect_draw = Game1.CalculateRectangleLocation(rect_calculate, X, Y, W, H);

                // The colour stays Transparent and isDrawing stays false until the first Update
                // inside the scene's window, so Draw skips the panel before then.
                this.color = Color.Transparent;
                this.timeI = timeI;
                this.timeF = timeF;
                this.sceneLength = timeF - this.timeI;

                // Fade-in and fade-out each take 10% of the scene. Example for s1p1 (0 to 10.5 s):
                // sceneLength 10.5, endFadeInTime 1.05, fadeInLength 1.05, startFadeOutTime 9.45,
                // fadeOutLenth 1.05.
                endFadeInTime = this.timeI + (this.sceneLength * 0.1f);
                fadeInLength = this.endFadeInTime - this.timeI;
                startFadeOutTime = timeF - this.fadeInLength;
                fadeOutLenth = this.timeF - this.startFadeOutTime;

                this.isDrawing = false;
                this.fadeInColor = new HUD.TransformColor();
                this.fadeOutColor = new HUD.TransformColor();
                // The two transforms are set with opposite colour order, and Update gives each the
                // time elapsed within its own phase.
                this.fadeOutColor.ResetTransformColor(Color.Transparent, Color.White);
                this.fadeInColor.ResetTransformColor(Color.White, Color.Transparent);
            }

            /// <summary>
            /// pos is the song's play position. Outside the window (timeI, timeF] nothing changes,
            /// and isDrawing is never cleared, so after timeF the panel keeps drawing with the last
            /// colour it was given.
            /// </summary>
            public void Update(TimeSpan pos)
            {
                double timeSpan = pos.TotalSeconds;
                if (timeSpan > timeI && timeSpan <= timeF)
                {
                    isDrawing = true;
                    // Three phases: fade-in up to endFadeInTime, plain White in the middle, and
                    // fade-out after startFadeOutTime.
                    if (timeSpan <= endFadeInTime)
                    {
                        color = this.fadeInColor.getTransformColor(fadeInLength, timeSpan - timeI);
                    }
                    else if (timeSpan > startFadeOutTime)
                    {
                        color = this.fadeOutColor.getTransformColor(fadeOutLenth, timeSpan - startFadeOutTime);
                    }
                    else
                    {
                        color = Color.White;
                    }
                }
            }

            public void Draw(SpriteBatch spriteBatch)
            {
                if (isDrawing)
                    spriteBatch.Draw(tex, rect_draw, color);
            }
        }








        /// <summary>
        /// Holds copies of the scene fields in the order they were added; Update and Draw iterate
        /// this list, so panels are updated and drawn in that order.
        /// </summary>
        public static List<SceneStruct> sceneList = new List<SceneStruct>();
        /// <summary>
        /// Phase flags read by other classes: isShowingWarning is set during the warning,
        /// isMovieStarted once the song is launched, and isMovieSkiped when the player skips.
        /// </summary>
        public static bool isMovieSkiped = true;
        public static bool isMovieStarted = false;
        public static bool isShowingWarning = false;
        private static HUD.TransformColor warningTrans = new HUD.TransformColor();
        /// <summary>
        /// Warning sub-state runs fade-in, then neither flag set (waiting for a press), then
        /// fade-out.
        /// </summary>
        private static bool isWarningFadeIn = false;
        private static bool isWarningFadeOut = false;
        /// <summary>
        /// Counts down from warningfadeInTime during each fade.
        /// </summary>
        private static float warningTimer = 0;

        /// <summary>
        /// Previous and current result of the per-pad A check, so a press counts only when the
        /// check turns from false to true.
        /// </summary>
        private static bool p1PressedCur = false, p1PreseedPrev = false;
        private static bool p2PressedCur = false, p2PreseedPrev = false;
        private static bool p3PressedCur = false, p3PreseedPrev = false;
        private static bool p4PressedCur = false, p4PreseedPrev = false;

        /// <summary>
        /// Seconds since ResetStory, advanced only while isMovieStarted is set; used as a fallback
        /// end time.
        /// </summary>
        public static float timer = 0;
        private static SceneStruct scene1Part1;
        private static SceneStruct scene1Part2;
        private static SceneStruct scene1Part3;
        private static SceneStruct scene1Part4;

        private static SceneStruct scene2Part1;
        private static SceneStruct scene2Part2;
        private static SceneStruct scene2Part3;
        private static SceneStruct scene2Part4;
        private static SceneStruct scene2Part5;
        private static SceneStruct scene2Part6;
        private static SceneStruct scene2Part7;

        private static SceneStruct scene3Part1;
        private static SceneStruct scene3Part2;
        private static SceneStruct scene3Part3;
        private static SceneStruct scene3Part4;
        private static SceneStruct scene3Part5;
        private static SceneStruct scene3Part6;

        private static Song story;

        private static Words dWarning,
            ddWarning,
            dddWarning,
            ddddWarning,
            dddddWarning,
            okWarning;

        private static Color warningColor;


        public static void SetUpScenes(ContentManager Content)
        {
            story = Content.Load<Song>("Movies/OpeningMovieFX - MP3");
            // Inflate with negative values moves all four edges inward: 5 * xPercent on the left
            // and right, 5 * yPercent on the top and bottom.
            Rectangle sourceArea = Game1.textAreaRect;
            sourceArea.Inflate((int)(-Game1.xPercent * 5), (int)(-Game1.yPercent * 5));
            //story 1
            scene1Part1 = new SceneStruct(Content, sourceArea,"s1p1", 0, 0, 50, 50, 0, 10.5f);
            // Panels within a story overlap, each starting while earlier ones still show. Each
            // story ends as the next begins: story 1's last panel ends at 11.3 s, where s2p1
            // starts, and story 2 ends at 21.6 s, where s3p1 starts.
            scene1Part2 = new SceneStruct(Content, sourceArea, "s1p2", 50, 0, 50, 50, 3.4f, 10.8f);
            scene1Part3 = new SceneStruct(Content, sourceArea, "s1p3", 0, 50, 66, 50, 5.7f, 11);
            scene1Part4 = new SceneStruct(Content, sourceArea, "s1p4", 66, 50, 34, 50, 8.1f, 11.3f);
            //story 2            
            scene2Part1 = new SceneStruct(Content, sourceArea, "s2p1", 0, 0, 40, 40, 11.3f, 20.2f);
            scene2Part2 = new SceneStruct(Content, sourceArea, "s2p2", 40, 0, 60, 60, 13.5f, 20.4f);
            scene2Part3 = new SceneStruct(Content, sourceArea, "s2p3", 0, 40, 40, 20, 15.1f, 20.6f);
            scene2Part4 = new SceneStruct(Content, sourceArea, "s2p5", 0, 60, 25, 40, 17.14f, 20.8f);
            scene2Part5 = new SceneStruct(Content, sourceArea, "s2p6", 25, 60, 25, 40, 18.60f, 21.3f);
            scene2Part6 = new SceneStruct(Content, sourceArea, "s2p7", 50, 60, 25, 40, 19.38f, 21.6f);
            scene2Part7 = new SceneStruct(Content, sourceArea, "s2p8", 75, 60, 25, 40, 20.15f, 21.6f);
            //story 3
            scene3Part1 = new SceneStruct(Content, sourceArea, "s3p1", 0, 0, 20, 100, 21.6f, 30.25f);
            scene3Part2 = new SceneStruct(Content, sourceArea, "s3p2", 20, 0, 20, 45, 23.9f, 30.5f);
            scene3Part3 = new SceneStruct(Content, sourceArea, "s3p3", 40, 0, 20, 45, 25.2f, 31.5f);
            scene3Part4 = new SceneStruct(Content, sourceArea, "s3p4", 60, 0, 20, 45, 26.9f, 32);
            scene3Part5 = new SceneStruct(Content, sourceArea, "s3p6", 80, 0, 20, 100,28.70f , 32.5f);
            scene3Part6 = new SceneStruct(Content, sourceArea, "s3p7", 20, 45, 60, 55, 30.22f, 32.92f);

            // The order of these Add calls fixes the update and draw order of the panels.
            sceneList.Add(scene1Part1);
            sceneList.Add(scene1Part2);
            sceneList.Add(scene1Part3);
            sceneList.Add(scene1Part4);    
            
            sceneList.Add(scene2Part1);
            sceneList.Add(scene2Part2);
            sceneList.Add(scene2Part3);            
            sceneList.Add(scene2Part4);            
            sceneList.Add(scene2Part5);            
            sceneList.Add(scene2Part6);            
            sceneList.Add(scene2Part7);            
           
            sceneList.Add(scene3Part1);
            sceneList.Add(scene3Part2);
            sceneList.Add(scene3Part3);
            sceneList.Add(scene3Part4);
            sceneList.Add(scene3Part5);
            sceneList.Add(scene3Part6);

      

            // Warning lines sit at 10% to 55% of the text area height, with the OK prompt at 70%.
            dWarning = getWarningWord(10, "      WARNING: SEIZURES!      ", true);
            ddWarning = getWarningWord(25, "This game uses flashing lights", true);
            dddWarning = getWarningWord(35, "and mind-blowing effects.     ", true);
            ddddWarning = getWarningWord(45, "DO NOT play this game if you  ", true);
            dddddWarning = getWarningWord(55, "have or experience epilepsy.  ", true);
            okWarning = getWarningWord(70, "OK", false);

        }

        public static Words getWarningWord(int yPecent, string message, bool confine)
        {
            Rectangle rect = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, yPecent, 100, 10);
            Words Return = new Words(message, FontClass.getSize(confine ? 30: 12, Game1.textAreaRect.Width), rect);
            if (confine)
                Return.ConfineWord(rect);
            return Return;
        }


        

       /// <summary>
       /// The sequence always begins with the warning; the story starts only after the warning is
       /// dismissed and faded out.
       /// </summary>
       public static void Start()
       {
           ResetWarning();
       }

       /// <summary>
       /// Called when the warning fade-out finishes. It stops any playing song, then plays the
       /// story once, without repeat, if the player now reports Stopped.
       /// </summary>
       private static void ResetStory()
       {
           timer = 0;
           StoryClass.isMovieSkiped = false;
           StoryClass.isMovieStarted = true;
           if (MediaPlayer.State == MediaState.Playing)
               MediaPlayer.Stop();
           if (MediaPlayer.State == MediaState.Stopped)
           {
               MediaPlayer.IsRepeating = false;
               MediaPlayer.Play(StoryClass.story);
           }
       }

       /// <summary>
       /// Arms the warning fade-in with the timer at full length and the transform going from
       /// Transparent to White. It also clears both movie flags, so Update's skip check cannot fire
       /// during the warning.
       /// </summary>
       public static void ResetWarning()
       {
           warningTimer = warningfadeInTime;
           warningTrans.ResetTransformColor(Color.Transparent, Color.White);
           isShowingWarning = true;
           isMovieSkiped = false;
           isMovieStarted = false;
           isWarningFadeIn = true;
           isWarningFadeOut = false;
           warningColor = Color.Transparent;
       }




        public static void Update(float deltaTime)
        {
            // Nothing counts down while the warning is fully shown and waiting for a press.
            if (isShowingWarning && (isWarningFadeIn || isWarningFadeOut))
            {
                warningTimer -= deltaTime;
                // Example: at a deltaTime of 0.016, the fade-in takes about 63 frames to count
                // from 1 below 0 before switching to the waiting state.
                if (isWarningFadeIn)
                {
                    if (warningTimer >= 0)
                        warningColor = warningTrans.getTransformColor(warningfadeInTime, warningTimer);
                    else
                    {
                        // At the end of the fade-in, the timer is refilled and the transform
                        // reversed, so the fade-out reuses the same countdown.
                        warningColor = Color.White;
                        warningTimer = warningfadeInTime;
                        isWarningFadeIn = false;
                        warningTrans.ResetTransformColor(Color.White, Color.Transparent);
                    }
                }
                else
                {
                    if (warningTimer >= 0)
                        warningColor = warningTrans.getTransformColor(warningfadeInTime, warningTimer);
                    else
                    {
                        // Fade-out done: hide the warning and start the story in the same frame.
                        warningColor = Color.Transparent;
                        warningTimer = 0;
                        isWarningFadeOut = false;
                        isShowingWarning = false;
                        ResetStory();
                    }
                }

                // Every warning word gets the same colour, so the whole block fades as a unit.
                dWarning.ChangeColor(warningColor);
                ddWarning.ChangeColor(warningColor);
                dddWarning.ChangeColor(warningColor);
                ddddWarning.ChangeColor(warningColor);
                dddddWarning.ChangeColor(warningColor);
                okWarning.ChangeColor(warningColor);
            }

            
            // Current values move to previous before sampling, so the test below sees a rising
            // edge for each pad.
            p1PreseedPrev = p1PressedCur;
            p2PreseedPrev = p2PressedCur;
            p3PreseedPrev = p3PressedCur;
            p4PreseedPrev = p4PressedCur;
            p1PressedCur = InputClass.CheckXbox_A_buttonJustPressed(PlayerIndex.One);
            p2PressedCur = InputClass.CheckXbox_A_buttonJustPressed(PlayerIndex.Two);
            p3PressedCur = InputClass.CheckXbox_A_buttonJustPressed(PlayerIndex.Three);
            p4PressedCur = InputClass.CheckXbox_A_buttonJustPressed(PlayerIndex.Four);
            // A rising edge of any pad's A check, or a just-pressed Enter, counts as one confirm
            // press.
            if ((!p1PreseedPrev && p1PressedCur) ||
                (!p2PreseedPrev && p2PressedCur) ||
                (!p3PreseedPrev && p3PressedCur) ||
                (!p4PreseedPrev && p4PressedCur) ||
                Game1.CheckKey(GameKeys.Enter, Condition.Just_Pressed))
            {

                // A press is accepted only while the warning is fully shown; presses during either
                // fade are ignored.
                if (isShowingWarning && !isWarningFadeOut && !isWarningFadeIn)
                {
                    
                    MessageClass.MakePoofyText(okWarning);
                    isWarningFadeOut = true;
                }

                // Skipping needs more than 0.5 s of song played, so a press in the first half
                // second of the movie does nothing here.
                if (isMovieStarted && MediaPlayer.PlayPosition.TotalSeconds > 0.5)
                {
                    StoryClass.isMovieSkiped = true;
                    TransitionClass.ChangeScreens(Game1.CurrentUpdateScreen.Splash);
                    AudioClass.BeginMenuSong();
                }
            }

            if (isMovieStarted)
            {
                timer += deltaTime;
                // Panels follow the song's play position rather than timer, so they stay in step
                // with the audio.
                if (MediaPlayer.State == MediaState.Playing)
                {
                    for (int i = 0; i < sceneList.Count; i++)
                    {
                        // SceneStruct is a value type, so the updated copy must be written back to
                        // the list or the change is lost.
                        StoryClass.SceneStruct currentScene = sceneList[i];
                        currentScene.Update(MediaPlayer.PlayPosition);
                        sceneList[i] = currentScene;
                    }
                    
                }
                else if (timer > 35)
                {
                    // Reached when the song is not playing and more than 35 s have passed since
                    // ResetStory; the last panel ends at 32.92 s.
                    TransitionClass.ChangeScreens(Game1.CurrentUpdateScreen.Splash);
                    AudioClass.BeginMenuSong();
                }
            }

        }



        public static void Draw(SpriteBatch spriteBatch)
        {
            if (isShowingWarning)
            {
                //background
                spriteBatch.Draw(HUD.HUDborderTex, okWarning.GetBorder(5), HUD.HUDborderAnime.frameRect, warningColor);
                // The box behind OK and the two button faces beside it are tinted with
                // warningColor, so they fade together with the text.
                spriteBatch.Draw(HUD.HUDborderTexBK, okWarning.GetBorder(5), warningColor);
                spriteBatch.Draw(HUD.tex_button_face1, okWarning.GetSquareToLeftOfWord(0.25f), warningColor);
                spriteBatch.Draw(HUD.tex_button_face2, okWarning.GetSquareToRightOfWord(0.25f), warningColor);
                FontClass.DrawWord(spriteBatch, dWarning);
                FontClass.DrawWord(spriteBatch, ddWarning);
                FontClass.DrawWord(spriteBatch, dddWarning);
                FontClass.DrawWord(spriteBatch, ddddWarning);
                FontClass.DrawWord(spriteBatch, dddddWarning);
                FontClass.DrawWord(spriteBatch, okWarning);
            }


            if (isMovieStarted)
            {
                for (int i = 0; i < sceneList.Count; i++)
                {
                    StoryClass.SceneStruct currentScene = sceneList[i];
                    // Draw does not modify the scene, so no write-back is needed here; panels
                    // whose isDrawing is still false draw nothing.
                    currentScene.Draw(spriteBatch);
                }
                // The skip prompt shows for the whole movie phase.
                HUD.DrawSkipWord(spriteBatch);
            }
        }
        
    }
}
