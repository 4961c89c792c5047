using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    public class Sprite
    {
        public const string SPRITE_FOLDER_NAME = "Sprites/";

        public Texture2D spriteTex;
        public Texture2D glowTex;
        public AnimationStruct spriteAnime;
        public Vector2 spritePos;
        public Rectangle spriteRect;
        public Rectangle resetRect;
        public Vector2 velocity;
        public Vector2 resetVelocity;
        public Color spriteColor = Color.White;
        public Rectangle playArea;
        public Random rand = new Random();
        public LightClass light = new LightClass();

        public Sprite(Texture2D texture)
        {
            spriteTex = texture;
        }

        public Sprite(Texture2D texture, Texture2D glowTex)
        {
            spriteTex = texture;
            this.glowTex = glowTex;
        }

        public Sprite(ContentManager Content, string assetName)
        {
            spriteTex = AnimationClass.LoadAnimation(Content, SPRITE_FOLDER_NAME, assetName);
        }

        public static bool isColliding(Rectangle a, Rectangle b)
        {
            return a.Intersects(b);
        }

        public static SoundEffect LoadSound(ContentManager Content, string folder, string assetName)
        {
            return Content.Load<SoundEffect>(folder + assetName);
        }

        public virtual void Initialize()
        {
        }

        public virtual void Reset()
        {
        }

        public virtual void Update(float deltaTime)
        {
        }

        public void UpdateRectangle()
        {
        }
    }
}
