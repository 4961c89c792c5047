using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.Sprites
{
    public class Target : Sprite
    {
        public Target(Texture2D texture)
            : base(texture)
        {
        }

        public int AddBulletPoints()
        {
            return 0;
        }
    }
}
