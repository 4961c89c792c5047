using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// What every moving thing of play shares: its texture and glow, its position and rectangle
    /// (with the values Reset returns to), its velocity, colour and animation, and the play area
    /// it lives in.
    /// </summary>
    public class Sprite
    {
        public const string SPRITE_FOLDER_NAME = "Sprites/";

        public Texture2D spriteTex;
        public Texture2D glowTex;
        /// <summary>The sprite's sheet, 8 by 2 frames, run by Update.</summary>
        public AnimationStruct spriteAnime;
        public Vector2 spritePos;
        public Rectangle spriteRect;
        public Rectangle resetRect;
        public Vector2 velocity;
        public Vector2 resetVelocity;
        public Color spriteColor = Color.White;
        /// <summary>Game1.playAreaRect when the sprite was made.</summary>
        public Rectangle playArea;
        public Random rand = new Random();
        public LightClass light = new LightClass();

        public Sprite(Texture2D texture)
        {
            spriteTex = texture;
            spriteAnime = new AnimationStruct(texture);
            playArea = Game1.playAreaRect;
        }

        public Sprite(Texture2D texture, Texture2D glowTex)
            : this(texture)
        {
            this.glowTex = glowTex;
        }

        /// <summary>
        /// Loads the texture from SPRITE_FOLDER_NAME.
        /// </summary>
        public Sprite(ContentManager Content, string assetName)
            : this(AnimationClass.LoadAnimation(Content, SPRITE_FOLDER_NAME, assetName))
        {
        }

        public static bool isColliding(Rectangle a, Rectangle b)
        {
            return a.Intersects(b);
        }

        public static SoundEffect LoadSound(ContentManager Content, string folder, string assetName)
        {
            return Content.Load<SoundEffect>(folder + assetName);
        }

        /// <summary>
        /// Subclasses set resetRect (and resetVelocity) first; this only calls Reset.
        /// </summary>
        public virtual void Initialize()
        {
            Reset();
        }

        /// <summary>
        /// Puts the sprite back on resetRect. The velocity is left to the subclass.
        /// </summary>
        public virtual void Reset()
        {
            spritePos = new Vector2(resetRect.X, resetRect.Y);
            spriteRect = resetRect;
        }

        public virtual void Update(float deltaTime)
        {
            spriteAnime = AnimationClass.UpdateAnimations(spriteAnime, deltaTime);
        }

        /// <summary>
        /// Moves the rectangle to spritePos and keeps its size.
        /// </summary>
        public void UpdateRectangle()
        {
            spriteRect.X = (int)spritePos.X;
            spriteRect.Y = (int)spritePos.Y;
        }
    }
}
