using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong
{
    /// <summary>
    /// The screen effects chosen on the Customization screen. The play area is drawn into its
    /// own target, and that frame is put on the screen moved, bent, copied and tinted as each
    /// effect that is on says.
    /// </summary>
    public partial class Game1
    {
        /// <summary>The play area is drawn here, then put on the frame with the effects.</summary>
        RenderTarget2D playTarget;
        float discoTime;
        float blendTime;
        Color technoColor = Color.White;
        int blendNode;
        List<BlendState> blendList = new List<BlendState> { BlendState.Additive, BlendState.AlphaBlend, BlendState.NonPremultiplied };
        BlendState hallusinateBlend = BlendState.Additive;

        /// <summary>
        /// Puts the play frame on the frame's render target with every effect that is on.
        /// </summary>
        void DrawPlayFrame(GameTime gameTime)
        {
            HUD.CustomazationMessages effects = HUD.customazationText;
            float time = (float)gameTime.TotalGameTime.TotalSeconds;
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            Vector2 offset = Vector2.Zero;
            Vector2 scale = Vector2.One;
            // Earthquake: the frame shakes by up to one percent of the screen.
            if (effects.isEarthquake)
                offset += new Vector2(random.Next(-1, 2) * xPercent, random.Next(-1, 2) * yPercent);
            // Warping: the frame swells and shrinks, out of step across and down.
            if (effects.isWarping)
                scale *= new Vector2(1 + 0.05f * (float)Math.Sin(time * 3), 1 + 0.05f * (float)Math.Cos(time * 2.3f));
            // Volcano: it rumbles upward with the lava's pulse.
            if (effects.isvolcano)
                offset.Y -= Math.Abs((float)Math.Sin(time * 6)) * yPercent;
            // Flipping: the frame is turned upside down.
            if (effects.isFlipping)
                scale.Y = -scale.Y;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            DrawFrameCopy(effects, time, offset, scale, Color.White);
            // Full throttle: stretched copies trail behind the frame as if it rushed forward.
            if (effects.isfullThrotel)
                for (int i = 1; i <= 3; i++)
                    DrawFrameCopy(effects, time, offset, scale * (1 + 0.04f * i), Color.White * (0.25f / i));
            spriteBatch.End();

            // Hallusinate: a ghost of the frame circles it, mixed in with changing blend states.
            if (effects.isHallusanation)
            {
                blendTime += deltaTime;
                light.discoBlend(ref hallusinateBlend, ref blendNode, ref blendList, 1.5f, ref blendTime);
                Vector2 ghost = new Vector2((float)Math.Cos(time * 2), (float)Math.Sin(time * 2)) * 3 * xPercent;
                spriteBatch.Begin(SpriteSortMode.Deferred, hallusinateBlend);
                DrawFrameCopy(effects, time, offset + ghost, scale, Color.White * 0.4f);
                spriteBatch.End();
            }

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            // Techno color: a disco colour, changed four times a second, glows over the frame.
            if (effects.istechnoColor)
            {
                discoTime += deltaTime;
                technoColor = light.discoLight(technoColor, random.Next(), 0.25f, ref discoTime, false);
                spriteBatch.Draw(whiteTex, screenRect, technoColor * 0.35f);
            }
            // Volcano: a lava glow rises and falls from the bottom of the screen.
            if (effects.isvolcano)
            {
                int lavaHeight = (int)(screenRect.Height * (0.2f + 0.15f * (float)Math.Sin(time * 1.5f)));
                spriteBatch.Draw(whiteTex, new Rectangle(0, screenRect.Height - lavaHeight, screenRect.Width, lavaHeight), Color.OrangeRed * 0.45f);
            }
            spriteBatch.End();

            // Barcode: dark bars stripe the frame and slide across it.
            if (effects.isbarcode)
            {
                spriteBatch.Begin();
                int barSpacing = (int)(xPercent * 4);
                int shift = (int)(time * xPercent * 6) % barSpacing;
                for (int x = shift - barSpacing; x < screenRect.Width; x += barSpacing)
                    spriteBatch.Draw(whiteTex, new Rectangle(x, 0, barSpacing / 3, screenRect.Height), Color.Black * 0.6f);
                spriteBatch.End();
            }
        }

        /// <summary>
        /// One copy of the play frame, scaled about the screen's centre (a negative scale turns it
        /// over): Scrolling slides it
        /// sideways around the screen, Liquify ripples its rows.
        /// </summary>
        void DrawFrameCopy(HUD.CustomazationMessages effects, float time, Vector2 offset, Vector2 scale, Color color)
        {
            Vector2 center = new Vector2(screenRect.Width / 2f, screenRect.Height / 2f);
            float scroll = effects.isScolling ? time * xPercent * 10 % screenRect.Width : 0;
            int rowHeight = effects.isliquify ? (int)(yPercent * 2) : screenRect.Height;
            for (int y = 0; y < screenRect.Height; y += rowHeight)
            {
                Rectangle row = new Rectangle(0, y, screenRect.Width, Math.Min(rowHeight, screenRect.Height - y));
                float ripple = effects.isliquify ? (float)Math.Sin(time * 4 + y * 0.05f) * xPercent : 0;
                for (int copy = 0; copy < (effects.isScolling ? 2 : 1); copy++)
                {
                    Vector2 position = center + offset + new Vector2(scroll - copy * screenRect.Width + ripple, 0);
                    Vector2 rowOrigin = center - new Vector2(0, y);
                    spriteBatch.Draw(playTarget, position, row, color, 0, rowOrigin, scale, SpriteEffects.None, 0);
                }
            }
        }
    }
}
