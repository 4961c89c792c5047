using Microsoft.Xna.Framework;

namespace HappyPong.Sprites
{
    public class ItemCollection
    {
        public void CheckColliison(Rectangle rect, bool isPlayerOne)
        {
        }
    }
}
