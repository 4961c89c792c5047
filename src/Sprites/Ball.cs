using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.Sprites
{
    public class Ball : Sprite
    {
        public float angle;
        public bool isKill;
        public bool isWithPaddle;
        public float life;

        public Ball(Texture2D texture, Texture2D glowTex, SoundEffect bounceFX, SoundEffect bounceWallFX)
            : base(texture, glowTex)
        {
        }

        public void Initialize(float sizeFactor)
        {
        }

        public void ResetBallTrail(Vector2 pos)
        {
        }

        public void Update(float deltaTime, Paddle paddle, bool isPlayerOne)
        {
        }

        public void DrawGlow(SpriteBatch spriteBatch)
        {
        }

        public void Drawball(SpriteBatch spriteBatch)
        {
        }
    }
}
