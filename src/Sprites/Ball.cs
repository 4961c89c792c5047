using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// One ball. It rides the paddle until it is launched, then bounces off the walls, the top,
    /// the paddle and the targets, and is killed once it falls below the paddle. Its velocity is
    /// in the paddle's units (pixels per step of deltaTime * (45 + level)), since the launch takes
    /// the paddle's own speed.
    /// </summary>
    public class Ball : Sprite
    {
        /// <summary>A ball is half a target wide at a size factor of 1.</summary>
        const float BALL_SIZE_FACTOR = 0.5f;
        /// <summary>Seconds a ball waits on the paddle (once the tutorial is over) before it launches itself.</summary>
        public const float LIFE_ON_PADDLE = 3f;
        const int TRAIL_LENGTH = 3;

        /// <summary>Direction of travel in degrees, counter-clockwise from the right, so 90 is straight up.</summary>
        public float angle;
        public bool isKill;
        public bool isWithPaddle;
        public float life;
        /// <summary>Set for the frame in which the ball bounced off the paddle or a wall.</summary>
        public bool isPaddleHit;
        public bool isWallHit;

        SoundEffect bounceFX;
        SoundEffect bounceWallFX;
        List<Vector2> trailList = new List<Vector2>();

        public Ball(Texture2D texture, Texture2D glowTex, SoundEffect bounceFX, SoundEffect bounceWallFX)
            : base(texture, glowTex)
        {
            this.bounceFX = bounceFX;
            this.bounceWallFX = bounceWallFX;
        }

        /// <summary>
        /// Sizes the ball (sizeFactor grows it, as the Sausage does) and puts it on the paddle
        /// with its full life.
        /// </summary>
        public void Initialize(float sizeFactor)
        {
            int size = (int)(Game1.targetDimentions.X * BALL_SIZE_FACTOR * sizeFactor + 0.5f);
            resetRect = new Rectangle(0, 0, size, size);
            velocity = Vector2.Zero;
            angle = Paddle.initialLaunchAngle;
            isWithPaddle = true;
            life = LIFE_ON_PADDLE;
            base.Initialize();
        }

        /// <summary>
        /// Every slot of the trail starts at pos.
        /// </summary>
        public void ResetBallTrail(Vector2 pos)
        {
            trailList.Clear();
            for (int i = 0; i < TRAIL_LENGTH; i++)
            {
                trailList.Add(pos);
            }
        }

        public void Update(float deltaTime, Paddle paddle, bool isPlayerOne)
        {
            isPaddleHit = false;
            isWallHit = false;

            if (isWithPaddle)
            {
                // Riding the paddle: centred on it, its bottom on the paddle's top.
                spritePos = new Vector2(paddle.spriteRect.Center.X - spriteRect.Width / 2,
                                        paddle.spriteRect.Top - spriteRect.Height);
            }
            else
            {
                spritePos += velocity * deltaTime * (45 + Game1.stat.level);
            }
            UpdateRectangle();

            if (!isWithPaddle)
            {
                UpdateWallCollisions();
                UpdatePaddleCollision(paddle);

                if (spriteRect.Top > paddle.spriteRect.Bottom)
                {
                    isKill = true;
                }

                Game1.items.CheckColliison(spriteRect, isPlayerOne);
            }

            // The trail keeps the last positions, newest first.
            trailList.Insert(0, spritePos);
            trailList.RemoveAt(TRAIL_LENGTH);

            base.Update(deltaTime);
        }

        /// <summary>
        /// The side walls and the top turn the ball back into the play area.
        /// </summary>
        private void UpdateWallCollisions()
        {
            if (spriteRect.Left < playArea.Left)
            {
                spritePos.X = playArea.Left;
                velocity.X = Math.Abs(velocity.X);
                isWallHit = true;
            }
            else if (spriteRect.Right > playArea.Right)
            {
                spritePos.X = playArea.Right - spriteRect.Width;
                velocity.X = -Math.Abs(velocity.X);
                isWallHit = true;
            }

            if (spriteRect.Top < playArea.Top)
            {
                spritePos.Y = playArea.Top;
                velocity.Y = Math.Abs(velocity.Y);
                isWallHit = true;
            }

            if (isWallHit)
            {
                bounceWallFX.Play();
                SetAngleFromVelocity();
                UpdateRectangle();
            }
        }

        /// <summary>
        /// A falling ball that meets the paddle leaves it at the angle Paddle.GetBounceAngle gives
        /// for where it hit, averaged with its mirrored incoming angle, at its own speed.
        /// </summary>
        private void UpdatePaddleCollision(Paddle paddle)
        {
            if (velocity.Y > 0 && isColliding(spriteRect, paddle.spriteRect))
            {
                angle = paddle.GetBounceAngle(spriteRect, -angle);
                velocity = Physics.CalculateVector(-angle, velocity.Length(), true);
                spritePos.Y = paddle.spriteRect.Top - spriteRect.Height;
                UpdateRectangle();

                isPaddleHit = true;
                bounceFX.Play();
                InputClass.AddRumble_BallBounce();
            }
        }

        /// <summary>
        /// Bounces off a rectangle the ball overlaps (a target): it is pushed out along the side
        /// it overlaps least and its velocity turns on that axis.
        /// </summary>
        public void BounceOff(Rectangle rect)
        {
            Rectangle pushed = Physics.PushRects(spriteRect, rect);
            if (pushed.X != spriteRect.X)
            {
                velocity.X = pushed.X < spriteRect.X ? -Math.Abs(velocity.X) : Math.Abs(velocity.X);
            }
            else
            {
                velocity.Y = pushed.Y < spriteRect.Y ? -Math.Abs(velocity.Y) : Math.Abs(velocity.Y);
            }
            spritePos = new Vector2(pushed.X, pushed.Y);
            UpdateRectangle();
            SetAngleFromVelocity();
        }

        /// <summary>
        /// angle counts upward, the screen's Y downward.
        /// </summary>
        private void SetAngleFromVelocity()
        {
            angle = Physics.GetAngleInDegrees(new Vector2(velocity.X, -velocity.Y));
        }

        /// <summary>
        /// The glow is twice the ball's size and centred on it.
        /// </summary>
        public void DrawGlow(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(glowTex,
                new Rectangle(spriteRect.X - spriteRect.Width / 2, spriteRect.Y - spriteRect.Height / 2,
                    spriteRect.Width * 2, spriteRect.Height * 2),
                Color.White);
        }

        /// <summary>
        /// The trail, oldest first and faint, then the ball.
        /// </summary>
        public void Drawball(SpriteBatch spriteBatch)
        {
            Rectangle trailRect = spriteRect;
            for (int i = trailList.Count - 1; i >= 0; i--)
            {
                trailRect.X = (int)trailList[i].X;
                trailRect.Y = (int)trailList[i].Y;
                spriteBatch.Draw(spriteTex, trailRect, spriteColor * 0.2f);
            }

            spriteBatch.Draw(spriteTex, spriteRect, spriteColor);
        }
    }
}
