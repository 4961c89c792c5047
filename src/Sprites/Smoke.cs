using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.Sprites
{
    public class Smoke
    {
        public Smoke(Texture2D texture, float gravity, float a, Random random, int b, int c, float d, float e)
        {
        }

        public void Reset()
        {
        }

        public void AddParticles(Vector2 pos, int count)
        {
        }
    }
}
