/*
 * Sets up and draws two groups of HUD text pages: the how-to-play help screens and the
 * credits/about screens. HowToPlayMessages loads its help textures, then draws one page per call.
 * DrawMenuMessages picks the page from activeButton_HowToPlay and draws it at full opacity. The
 * DrawObjective_* methods draw a single objective page tinted by a timer, for transitions.
 * AboutMessages holds the credit lines as padded constants and SetUpMessage turns them into lists
 * of Words, one list per page, laid out by AddWord in fixed-height rows. Layout everywhere is
 * derived from the shared Game1.textAreaRect and the Game1.xPercent/yPercent scale values, and the
 * load and set-up methods must run before anything that reads the fields they fill.
 */
namespace HappyPong
{
    using HappyPong.PrimaryClasses;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Media;
    using System.Collections.Generic;

    public static partial class HUD
    {
        /// <summary>
        /// This is the how to play words
        /// </summary>
        public partial struct HowToPlayMessages
        {
            /// <summary>
            /// Public static and not readonly, so any code can reassign these colors and every
            /// instance of the struct sees the change at once.
            /// </summary>
            public static Color noColor = Color.Red;
            public static Color yesColor = Color.LimeGreen;

            /// <summary>
            /// Creates a message to go onto the sceen.
            /// </summary>
            /// <param name="message">the message</param>
            /// <param name="y">- is in percentage, the Y point.</param>
            /// <returns>A word</returns>
            private static Words SetSceenWord(string message, int y)
            {
                // Builds a band the full width of the text area and 10 high, starting at y; per
                // the doc comment these arguments are percentages of the text area.
                Rectangle r = Game1.CalculateRectangleLocation(Game1.textAreaRect, 0f, y, 100f, 10f);
                // The size comes from the fixed value 31 rather than message.Length, so every word
                // made by this helper gets the same font size however long its message is.
                Point p2 = FontClass.getSize(31, Game1.textAreaRect.Width);
                Words w = new Words(message, p2, r);
                // Centering is done against the full band first; the band is shrunk only
                // afterwards, so the word's position is based on the unshrunk rectangle.
                w.CenterTopAllighnWord(r);
                // Negative Inflate shrinks each side, so the width drops by twice the first amount
                // and the height by twice the second; with xPercent 8 and yPercent 6 that is -40
                // and -12, so width falls by 80 and height by 24.
                r.Inflate((int)(-Game1.xPercent * 5f), (int)(-Game1.yPercent * 2f));
                // Confining to the inset rectangle keeps the word away from the band edges after
                // it was centered in the wider band.
                w.ConfineWord(r);
                return w;
            }
            /// <summary>
            /// Must run before any Draw method here, since they pass these texture fields straight
            /// to SpriteBatch.Draw.
            /// </summary>
            public void LoadHelpTextures(ContentManager Content)
            {
                // Goes through LoadTexture, so the asset is read from the Help folder.
                tex_scene = LoadTexture(Content, tex_dscene);

                // The two pause-button textures bypass LoadTexture and are loaded with their asset
                // names as given, not under Help/.
                tex_button_PauseA = Content.Load<Texture2D>(tex_asset_Control_Ea);
                tex_button_PauseB = Content.Load<Texture2D>(tex_asset_Control_Eb);

                tex_Yes_Objective_Ball = LoadTexture(Content, tex_asset_Yes_Objective_Ball);
                tex_Yes_Objective_Kill = LoadTexture(Content, tex_asset_Yes_Objective_Kill);
                tex_Yes_Objective_Weapon = LoadTexture(Content, tex_asset_Yes_Objective_Weapon);
                tex_Yes_Objective_Bomb = LoadTexture(Content, tex_asset_Yes_Objective_Bomb);
                tex_Yes_Objective_Item = LoadTexture(Content, tex_asset_Yes_Objective_Item);
                tex_Yes_Objective_Doom = LoadTexture(Content, tex_asset_Yes_Objective_Doom);

                tex_No_Objective_Ball = LoadTexture(Content, tex_asset_No_Objective_Ball);
                tex_No_Objective_Kill = LoadTexture(Content, tex_asset_No_Objective_Kill);
                tex_No_Objective_Weapon = LoadTexture(Content, tex_asset_No_Objective_Weapon);
                tex_No_Objective_Bomb = LoadTexture(Content, tex_asset_No_Objective_Bomb);
                tex_No_Objective_Item = LoadTexture(Content, tex_asset_No_Objective_Item);
                tex_No_Objective_Doom = LoadTexture(Content, tex_asset_No_Objective_Doom);

                // The four cast textures use literal asset names, so inside LoadTexture "castA"
                // becomes "Help/castA".
                tex_Cast_A = LoadTexture(Content, "castA");
                tex_Cast_B = LoadTexture(Content, "castB");
                tex_Cast_C = LoadTexture(Content, "castC");
                tex_Cast_D = LoadTexture(Content, "castD");

                // Foreground control icons; the matching BK textures below are backgrounds drawn
                // underneath them on the Controls page.
                tex_Controls_A_Movement = LoadTexture(Content, tex_asset_Controls_A_Movement);
                tex_Controls_B_Launch = LoadTexture(Content, tex_asset_Controls_B_Launch);
                tex_Controls_C_Shoot = LoadTexture(Content, tex_asset_Controls_C_Shoot);
                tex_Controls_D_Bomb = LoadTexture(Content, tex_asset_Controls_D_Bomb);

                tex_Controls_A_MovementBK = LoadTexture(Content, tex_asset_Controls_A_MovementBK);
                tex_Controls_B_LaunchBK = LoadTexture(Content, tex_asset_Controls_B_LaunchBK);
                tex_Controls_C_ShootBK = LoadTexture(Content, tex_asset_Controls_C_ShootBK);
                tex_Controls_D_BombBK = LoadTexture(Content, tex_asset_Controls_D_BombBK);
            }

            /// <summary>
            /// This loads a texture from the Help folder that is in Content
            /// </summary>
            /// <param name="Content"></param>
            /// <param name="assetName"></param>
            /// <returns></returns>
            private Texture2D LoadTexture(ContentManager Content, string assetName)
            {
                // The verbatim prefix is joined to the name, so "castB" loads "Help/castB";
                // ContentManager.Load throws ContentLoadException if no such asset exists.
                return Content.Load<Texture2D>(@"Help/" + assetName);
            }

            /// <summary>
            /// Draws the objective of balls
            /// </summary>
            /// <param name="spriteBatch"></param>
            /// <param name="timer"></param>
            /// <param name="TotlaTime"></param>
            /// <param name="isFadeIn"></param>
            public void DrawObjective_Balls(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                // Text goes through the five-argument DrawSceenWord, which alters the color only
                // when isFadeIn is true; otherwise the words keep their stored color.
                DrawSceenWord(word_mainHeading_Objective_Ball, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Ball, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Ball, spriteBatch, timer, TotlaTime, isFadeIn);

                // Both images share one tint: when isFadeIn is true it comes from
                // FadeByOutTime_Transparent, otherwise from FadeByInTime_Transparent, each fed the
                // same timer and TotlaTime.
                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                // rect_Yes_Objective and rect_No_Objective are shared by every objective page and
                // by DrawMenuMessages, so only the textures change from page to page.
                spriteBatch.Draw(tex_Yes_Objective_Ball, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Ball, rect_No_Objective, c);
            }

            /// <summary>
            /// Same layout and fade rule as DrawObjective_Balls, but this one draws the Weapon
            /// heading, subheadings and textures.
            /// </summary>
            public void DrawObjective_Shoot(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                DrawSceenWord(word_mainHeading_Objective_Weapon, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Weapon, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Weapon, spriteBatch, timer, TotlaTime, isFadeIn);

                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                spriteBatch.Draw(tex_Yes_Objective_Weapon, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Weapon, rect_No_Objective, c);
            }

            /// <summary>
            /// Same pattern as DrawObjective_Balls, using the Kill heading, subheadings and
            /// textures.
            /// </summary>
            public void DrawObjective_Hit(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                DrawSceenWord(word_mainHeading_Objective_Kill, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Kill, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Kill, spriteBatch, timer, TotlaTime, isFadeIn);

                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                spriteBatch.Draw(tex_Yes_Objective_Kill, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Kill, rect_No_Objective, c);
            }

            /// <summary>
            /// Same pattern as DrawObjective_Balls, using the Bomb heading, subheadings and
            /// textures.
            /// </summary>
            public void DrawObjective_Bomb(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                DrawSceenWord(word_mainHeading_Objective_Bomb, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Bomb, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Bomb, spriteBatch, timer, TotlaTime, isFadeIn);

                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                spriteBatch.Draw(tex_Yes_Objective_Bomb, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Bomb, rect_No_Objective, c);
            }

            /// <summary>
            /// Same pattern as DrawObjective_Balls, using the Item heading, subheadings and
            /// textures.
            /// </summary>
            public void DrawObjective_Items(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                DrawSceenWord(word_mainHeading_Objective_Item, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Item, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Item, spriteBatch, timer, TotlaTime, isFadeIn);

                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                spriteBatch.Draw(tex_Yes_Objective_Item, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Item, rect_No_Objective, c);
            }

            /// <summary>
            /// Same pattern as DrawObjective_Balls, using the Doom heading, subheadings and
            /// textures.
            /// </summary>
            public void DrawObjective_Doom(SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                DrawSceenWord(word_mainHeading_Objective_Doom, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_Yes, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_No, spriteBatch, timer, TotlaTime, isFadeIn);

                DrawSceenWord(word_subHeading_Yes_Objective_Doom, spriteBatch, timer, TotlaTime, isFadeIn);
                DrawSceenWord(word_subHeading_No_Objective_Doom, spriteBatch, timer, TotlaTime, isFadeIn);

                Color c = Color.White;
                if (isFadeIn)
                {
                    c = TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, c);
                }
                else
                {
                    c = TransitionClass.FadeByInTime_Transparent(timer, TotlaTime, c);
                }

                spriteBatch.Draw(tex_Yes_Objective_Doom, rect_Yes_Objective, c);
                spriteBatch.Draw(tex_No_Objective_Doom, rect_No_Objective, c);
            }
           
            /// <summary>
            /// Draw the page numbering
            /// </summary>
            /// <param name="page"></param>
            /// <param name="spriteBatch"></param>
            public void DrawPage(int page, SpriteBatch spriteBatch)
            {
                // Rewrites pageWord's text on every call before drawing it; for page 3 the text
                // becomes pagePrefix + "3" + pageSuffix.
                pageWord.ChangeMessage(pagePrefix + page.ToString() + pageSuffix);
                DrawSceenWord(pageWord, spriteBatch);
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isYGame)
            {
                // Each case draws a border around its main heading, the heading itself, the page
                // number and the page content, all at plain White with no fade. The page numbers
                // are Overview 1, Display 2, Objective_Ball 3, Kill 4, Weapon 5, Bomb 6, Item 7,
                // Doom 8, Controls 9. A value with no case draws nothing here, but the control
                // words below are still drawn.
                switch (activeButton_HowToPlay)
                {
                    case HowToPlayButtons.Overview:
                        DrawBorder(spriteBatch, word_mainHeading_Overview, true,false);
                        DrawSceenWord(word_mainHeading_Overview, spriteBatch);
                        DrawPage(1, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_A, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_B, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_C, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_D, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_E, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_F, spriteBatch);
                        DrawSceenWord(word_subHeading_Overview_G, spriteBatch);
                        break;

                    // The Ball case draws the page number after its text, while the other
                    // objective cases draw it before; either way it is drawn at its own location.
                    case HowToPlayButtons.Objective_Ball:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Ball, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Ball, spriteBatch);

                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Ball, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Ball, spriteBatch);

                        DrawPage(3, spriteBatch);

                        spriteBatch.Draw(tex_Yes_Objective_Ball, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Ball, rect_No_Objective, Color.White);
                        break;
                    case HowToPlayButtons.Objective_Kill:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Kill, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Kill, spriteBatch);

                        DrawPage(4, spriteBatch);
                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Kill, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Kill, spriteBatch);

                        spriteBatch.Draw(tex_Yes_Objective_Kill, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Kill, rect_No_Objective, Color.White);
                        break;

                    case HowToPlayButtons.Objective_Weapon:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Weapon, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Weapon, spriteBatch);

                        DrawPage(5, spriteBatch);
                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Weapon, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Weapon, spriteBatch);
                        

                        spriteBatch.Draw(tex_Yes_Objective_Weapon, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Weapon, rect_No_Objective, Color.White);
                        break;

                    case HowToPlayButtons.Objective_Bomb:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Bomb, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Bomb, spriteBatch);

                        DrawPage(6, spriteBatch);
                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Bomb, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Bomb, spriteBatch);
                        

                        spriteBatch.Draw(tex_Yes_Objective_Bomb, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Bomb, rect_No_Objective, Color.White);
                        break;

                    case HowToPlayButtons.Objective_Item:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Item, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Item, spriteBatch);

                        DrawPage(7, spriteBatch);
                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Item, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Item, spriteBatch);
                        

                        spriteBatch.Draw(tex_Yes_Objective_Item, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Item, rect_No_Objective, Color.White);
                        break;

                    case HowToPlayButtons.Objective_Doom:
                        DrawBorder(spriteBatch, word_mainHeading_Objective_Doom, true, false);
                        DrawSceenWord(word_mainHeading_Objective_Doom, spriteBatch);

                        DrawPage(8, spriteBatch);
                        DrawSceenWord(word_Yes, spriteBatch);
                        DrawSceenWord(word_No, spriteBatch);
                        DrawSceenWord(word_subHeading_Yes_Objective_Doom, spriteBatch);
                        DrawSceenWord(word_subHeading_No_Objective_Doom, spriteBatch);
                       

                        spriteBatch.Draw(tex_Yes_Objective_Doom, rect_Yes_Objective, Color.White);
                        spriteBatch.Draw(tex_No_Objective_Doom, rect_No_Objective, Color.White);
                        break;

                    // The Display page shows the four cast subheadings and draws each cast texture
                    // into its own rectangle.
                    case HowToPlayButtons.Display:
                        DrawBorder(spriteBatch, word_mainHeading_Display, true, false);
                        DrawSceenWord( word_mainHeading_Display, spriteBatch);

                        DrawPage(2, spriteBatch);
                        DrawSceenWord(word_subHeading_Cast_A, spriteBatch);
                        DrawSceenWord(word_subHeading_Cast_B, spriteBatch);
                        DrawSceenWord(word_subHeading_Cast_C, spriteBatch);
                        DrawSceenWord(word_subHeading_Cast_D, spriteBatch);

                        spriteBatch.Draw(tex_Cast_A, rect_Cast_A, Color.White);
                        spriteBatch.Draw(tex_Cast_B, rect_Cast_B, Color.White);
                        spriteBatch.Draw(tex_Cast_C, rect_Cast_C, Color.White);
                        spriteBatch.Draw(tex_Cast_D, rect_Cast_D, Color.White);

                        break;
                   
                    case HowToPlayButtons.Controls:
                        DrawBorder(spriteBatch, word_mainHeading_Controls, true, false);
                        DrawSceenWord(word_mainHeading_Controls, spriteBatch);

                        DrawPage(9, spriteBatch);
                        
                            // Backgrounds are drawn before the words and icons in this batch; the
                            // call order sets the layering when the batch draws in call order, so
                            // moving them later could cover the text.
                            spriteBatch.Draw(tex_Controls_A_MovementBK, rect_Controls_A_MovementBK, Color.White);
                            spriteBatch.Draw(tex_Controls_B_LaunchBK, rect_Controls_B_LaunchBK, Color.White);
                            spriteBatch.Draw(tex_Controls_C_ShootBK, rect_Controls_C_ShootBK, Color.White);
                            spriteBatch.Draw(tex_Controls_D_BombBK, rect_Controls_D_BombBK, Color.White);

                            // The two pause-button textures go into separate rectangles,
                            // rect_Controls_E and rect_Controls_E2.
                            spriteBatch.Draw(tex_button_PauseA, rect_Controls_E, Color.White);
                            spriteBatch.Draw(tex_button_PauseB, rect_Controls_E2, Color.White);


                            DrawSceenWord(word_subHeading_Controls_A_Movement, spriteBatch);
                            DrawSceenWord(word_subHeading_Controls_B_Launch, spriteBatch);
                            DrawSceenWord(word_subHeading_Controls_C_Shoot, spriteBatch);
                            DrawSceenWord(word_subHeading_Controls_D_Bomb, spriteBatch);
                            DrawSceenWord(word_subHeading_Controls_E_Pause, spriteBatch);

                            spriteBatch.Draw(tex_Controls_A_Movement, rect_Controls_A_Movement, Color.White);
                            spriteBatch.Draw(tex_Controls_B_Launch, rect_Controls_B_Launch, Color.White);
                            spriteBatch.Draw(tex_Controls_C_Shoot, rect_Controls_C_Shoot, Color.White);
                            spriteBatch.Draw(tex_Controls_D_Bomb, rect_Controls_D_Bomb, Color.White);
                        

                        
                        break;
                }

                // Three branches choose the control-word flags: Settings on HowToPlay with the
                // Controls page, Settings on HowToPlay with any other page, and any other Settings
                // button.
                if (activeButton_Settings == SettingsButtons.HowToPlay)
                {
                    if (activeButton_HowToPlay == HowToPlayButtons.Controls)
                    {
                        DrawControlWords(spriteBatch, true,true,true,true,false, true,isYGame, false, false,true,true);
                    }
                    else
                    {
                    
                    // This call passes ten flags instead of eleven, with isYGame sixth rather than
                    // seventh, so it binds by position to whichever DrawControlWords parameter
                    // sits there.
                    DrawControlWords(spriteBatch, true,true,true,true, true, isYGame,false, false,true,true);
                }}
                else
                {
                    DrawControlWords(spriteBatch, true,true,true,true, false, true, isYGame, false, false,false,false);
                }
            }

            /// <summary>
            /// Draws the word exactly as stored, color included; DrawMenuMessages uses this
            /// overload for all of its text.
            /// </summary>
            private static void DrawSceenWord(Words word, SpriteBatch spriteBatch)
            {
                FontClass.DrawWord(spriteBatch, word);
            }

            /// <summary>
            /// When isFadeIn is false the word is drawn with its existing color, so timer and
            /// TotlaTime have no effect on text in that case.
            /// </summary>
            private static void DrawSceenWord(Words word, SpriteBatch spriteBatch, float timer, float TotlaTime, bool isFadeIn)
            {
                Words w = word;
                if (isFadeIn)
                {
                    // The new color is computed from word.color, the color stored before this
                    // call, fed through FadeByOutTime_Transparent with the timer.
                    w.ChangeColor(TransitionClass.FadeByOutTime_Transparent(timer, TotlaTime, word.color));
                }
                FontClass.DrawWord(spriteBatch, w);
            }
        }
        public partial struct AboutMessages
        {
            /// <summary>
            /// The lines are space-padded to fixed widths. AddWord sizes each one from
            /// message.Length + 4, so padding changes the result: a 32-character line is sized as
            /// 36 and a 35-character line as 39.
            /// </summary>
            public const string message_main = "            Credits             ";

            /// <summary>
            /// First credits page lines, turned into Page1List rows 1 to 8 by SetUpMessage.
            /// </summary>
            public const string message_Concect = "Original Concept:   Jordan Blake";
            public const string message_sub_Programmer = "Programmer:         Jordan Blake";
            public const string message_sub_Designers = "Designers:          Jordan Blake";
            public const string message_sub_Designers2 ="                   Taylor Brooks";
            
            public const string message_sub_Artist = "Artist:             Jordan Blake";
            public const string message_sub_Music = "Musician:           Jordan Blake";

            /// <summary>
            /// Heading for the second credits page; the lines that follow fill Page2List.
            /// </summary>
            public const string message_main2 = "         Credits (cont.)        ";

            public const string message_sub_Voice = "Voice Actors:       Jordan Blake";
            public const string message_sub_Voice2 = "                   Taylor Brooks";
            public const string message_sub_Marketer = "Marketer:           Jordan Blake";
            public const string message_sub_PlayTesters = "Play Testers  /  Special Thanks";

            /// <summary>
            /// Each tester entry is split across two constants, a name line and a wrapped "b" line,
            /// and they take consecutive rows in Page2List.
            /// </summary>
            public const string message_sub_PlayTesters1 = "Taylor Brooks:        Your help and";
            public const string message_sub_PlayTesters1b = "ideas  made  my  game 200%  better.";
            public const string message_sub_PlayTesters2 = "Morgan Ellsworth:   Your enthusiasm";
            public const string message_sub_PlayTesters2b = "motivated  me to finish Happy Pong.";
            public const string message_sub_PlayTesters3 = "Dakota Whitfield:     Your feedback";
            public const string message_sub_PlayTesters3b = "gave me assurance /  vibrant ideas.";
            public const string message_sub_PlayTesters4 = "Lee Blake:    Your interest in this";
            public const string message_sub_PlayTesters4b = "indie game made it a success to me.";

            /// <summary>
            /// Heading and lines for the third page, added to Page3List rows 0 to 6.
            /// </summary>
            public const string message_sub_Special = "       Special Thanks (cont)    ";
            public const string message_p = " All of the Awesome Playtesters ";
            public const string message_AndrewG = "Owen Fairley: for the Doom! Hand";

            public const string message_EthanG = "Nate Holmes:   for his BOSS idea";
            public const string message_Baynard = "Mr. Corwell: for his Tech Advice";
            public const string message_Parents = "My Loving Family:    for support";
            public const string message_Friends = "    And to all of my friends    ";
            /// <summary>
            /// Heading of the About page, row 0 of Page4List; message_About1 to message_About9
            /// follow in rows 1 to 8.
            /// </summary>
            public const string message_headingAbout = "              About             ";

            public const string message_About1 = "   Happy Pong is an Indie Game  ";
            public const string message_About2 = " made by that 12th Grade Kid and";
            public const string message_About3 = "  his pals because it was FUN!  ";
            public const string message_About4 = "          HAPPY PONG            ";

            public const string message_About5 = "Started:        February 6, 2013";
            public const string message_About7 = "Took:    approx 400 Hrs. to make";
            public const string message_About8 = "I Typed: approx 39000 Lines of Code";


            public const string message_About9 = "Copyright, 2013 All Rights Reserved";
            /// <summary>
            /// This heading is 25 characters, shorter than the padded 32 used by the other
            /// headings, so AddWord would size it as 29.
            /// </summary>
            public const string message_headingEggs = "     Secrets             ";

            public const string message_Eggs1 = "   Happy Pong is an Indie Game  ";
            public const string message_Eggs2 = " made by that 12th Grade Kid and";
            public const string message_Eggs3 = "  his pals because it was FUN!  ";
            public const string message_Eggs4 = "          HAPPY PONG            ";

            public const string message_Eggs5 = "Started:        February 6, 2013";
            public const string message_Eggs7 = "Took:    approx 400 Hrs. to make";
            public const string message_Eggs8 = "I Typed: approx 39000 Lines of Code";
            public const string message_Eggs9 = "Copyright, 2013 All Rights Reserved";




            
            
            /// <summary>
            /// Page1List to Page4List are built by SetUpMessage and stay null until it has run.
            /// </summary>
            public List<Words> Page1List;
            public List<Words> Page2List;
            public List<Words> Page3List;
            public List<Words> Page4List;
            public List<Words> Page5List;

            /// <summary>
            /// Ends up pointing at the first Page1List entry, the main credits heading.
            /// </summary>
            public Words borderWord;
            public const string pagePrefix = "Page ";
            public Words pageWord;
            /// <summary>
            /// Joined with pagePrefix and a page number to form the page label, for example "Page 2
            /// of 4".
            /// </summary>
            public const string pageSuffix = " of 4";

            public void SetUpMessage()
            {
                // Starts with no number between the prefix and the suffix. Its size comes from
                // Option_3of4, and its rectangle (75, 0, 25, 5) takes the top-right corner of the
                // text area: the last quarter of the width and the first 5 of the height.
                pageWord = new Words("Page  of 4",
                    FontClass.getSize(Option_3of4, Game1.textAreaRect.Width),
                    Game1.CalculateRectangleLocation(Game1.textAreaRect, 75, 0, 25, 5));

                //Page 1
                Page1List = new List<Words>();

                // Row n is placed at y = n * 8 with height 8, so rows 0 to 8 here run from y 0
                // down to 72.
                Page1List.Add(AddWord(0, message_main));
                Page1List.Add(AddWord(1, message_Concect));
                Page1List.Add(AddWord(2, message_sub_Programmer));
                Page1List.Add(AddWord(3, message_sub_Designers));
                Page1List.Add(AddWord(4, message_sub_Designers2));
                Page1List.Add(AddWord(5, message_sub_Artist));
                Page1List.Add(AddWord(6, message_sub_Music));
                Page1List.Add(AddWord(7, message_sub_Voice));
                Page1List.Add(AddWord(8, message_sub_Voice2));
                
                borderWord = new Words();
                // Taking the first page's heading gives the border code the same rectangle and
                // size as that heading.
                borderWord = Page1List[0];

                Page2List = new List<Words>();

                Page2List.Add(AddWord(0, message_main2));
                Page2List.Add(AddWord(1, message_sub_Marketer));
                Page2List.Add(AddWord(2, message_sub_PlayTesters));

                Page2List.Add(AddWord(3, message_sub_PlayTesters1));
                Page2List.Add(AddWord(4, message_sub_PlayTesters1b));

                Page2List.Add(AddWord(5, message_sub_PlayTesters2));
                Page2List.Add(AddWord(6, message_sub_PlayTesters2b));

                Page2List.Add(AddWord(7, message_sub_PlayTesters3));
                Page2List.Add(AddWord(8, message_sub_PlayTesters3b));

                Page2List.Add(AddWord(9, message_sub_PlayTesters4));
                // The row comes from HUDpoofyTextCount instead of a literal, so this line sits at
                // y = HUDpoofyTextCount * 8 and moves if that value changes.
                Page2List.Add(AddWord(HUDpoofyTextCount, message_sub_PlayTesters4b));

                Page3List = new List<Words>();

                Page3List.Add(AddWord(0, message_sub_Special));
                Page3List.Add(AddWord(1, message_p));
                Page3List.Add(AddWord(2, message_AndrewG));
                Page3List.Add(AddWord(3, message_EthanG));
                Page3List.Add(AddWord(4, message_Baynard));
                Page3List.Add(AddWord(5, message_Parents));
                Page3List.Add(AddWord(6, message_Friends));

                Page4List = new List<Words>();

                Page4List.Add(AddWord(0, message_headingAbout));
                Page4List.Add(AddWord(1, message_About1));
                Page4List.Add(AddWord(2, message_About2));
                Page4List.Add(AddWord(3, message_About3));
                Page4List.Add(AddWord(4, message_About4));
                Page4List.Add(AddWord(5, message_About5));
                Page4List.Add(AddWord(6, message_About7));
                Page4List.Add(AddWord(7, message_About8));
                Page4List.Add(AddWord(8, message_About9));
            }

            public static Words AddWord(int rowNumber, string message)
            {
                // The four extra characters widen the computed size; a 32-character message is
                // sized as 36 characters against the text area width.
                Point p2 = FontClass.getSize(message.Length + 4, Game1.textAreaRect.Width);
                // Adds twice yPercent to the height, truncated to int; with yPercent 7.5 that adds
                // 15.
                p2.Y += (int)(Game1.yPercent * 2);

                // With 8 per row, rows 0 to 11 end at or before 96; row 12 would end at 104, past
                // a span of 100.
                int wordingHeight = 8;

                // Each word gets a full-width band at rowNumber * 8, so row 3 occupies y 24 to 32.
                return new Words(message, p2,
                    Game1.CalculateRectangleLocation(Game1.textAreaRect,
                    0, rowNumber * wordingHeight, 100, wordingHeight));
            }

            public static Words AddWordDev(string message)
            {
                // Unlike AddWord, the size uses the exact message length with no +4, and the word
                // is always placed at the top, with height HUDpoofyTextCount.
                Point p2 = FontClass.getSize(message.Length, Game1.textAreaRect.Width);
                p2.Y += (int)(Game1.yPercent * 2);
                int heightSpace = HUDpoofyTextCount;
                return new Words(message, p2,
                    Game1.CalculateRectangleLocation(Game1.textAreaRect,
                    0, 0, 100, heightSpace));
            }
        }
    }
}
