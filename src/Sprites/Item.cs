/*
 * Moves a collectible item across the play area in a projectile arc, entering at one side and
 * heading for the other. Each launch draws a random acceleration, height and horizontal speed
 * scaled to the play area. Leaving past either side or dropping below the bottom starts a new
 * launch, and a life count limits the launches. Bullet hits reported by Game1.bullets, or
 * rectangles passed in by other callers, mark the item dead and record whether player one caused
 * it. An animated glow is drawn behind its texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    public class Item : Sprite
    {
        /*
        * LAUNCH VARAIBLES
        * YInitial == the start point of the launch
        * time == the time amount; v = vo + at
        * acc == acceleration; s = vo(t) + 1/2(a)(t^2)
        * life == life of the item HAHA
        * 
        * minPercent -Percent variables -> percentage which you want to 
        * use to set the corresponding variables
        */
        private float YInitial = 0;
        private float time = 0;
        private float acc = 0;
        /// <summary>
        /// Each GetNewLaunch call, including the one from Initialize, takes one life; once it
        /// reaches zero, the next Update sets isDead.
        /// </summary>
        private int life = 10;
        int YinitialPercent = 50;
        int XiniaialPixPerSecMaxPercent = 100;
        int XiniaialPixPerSecMinPercent = 30;
        int AccelMinPercent = 5;
        int AccelMaxPercent = 50;
        int AccelMin;
        int AccelMax;
        int XinitialMax;
        int XinitialMin;

        AnimationStruct glowAnime;

        public bool killedByPlayerOne;
        public bool isDead;

        /// <summary>
        /// SetUpLaunch runs before Initialize, so the first launch already has its acceleration
        /// and speed limits.
        /// </summary>
        public Item(Texture2D texture, Texture2D glowTex) : base(texture, glowTex)
        {
            SetUpLaunch();

            Initialize();
            Reset();

            glowAnime = new AnimationStruct(glowTex, 7, 1, true, rand);

            
        }

        /// <summary>
        /// Did it collide with anything?
        /// </summary>
        /// <returns>returns either true or false</returns>
        public bool isActivated()
        {
            if (isDead)
                return true;

            else
                return false;
        }

        public override void Reset()
        {
            base.Reset();
        }
        public override void Initialize()
        {
            killedByPlayerOne = false;
            isDead = false;

            spriteColor = Color.White;

            // The item is a getPercentage(10) share of the play area wide, with its height scaled
            // from that width by Game1.aspectRatio.
            float width = Game1.getPercentage(10, playArea.Width);
            float height = Game1.aspectRatio * width;
            GetNewLaunch();

            resetVelocity.Y = velocity.Y;
            resetVelocity.X = velocity.X;

            velocity = resetVelocity;
            // Adding 0.5 before the int cast rounds the positive size to the nearest pixel instead
            // of truncating it.
            resetRect = new Rectangle((int)spritePos.X, (int)spritePos.Y, 
                (int)(width + 0.5f), (int)(height + 0.5f));
            spriteRect = resetRect;

            base.Initialize();
        }
        public override void Update(float deltaTime)
        {
            if (life <= 0)
            {
                isDead = true;
            }

            time += deltaTime;
            UpdateLaunchMovement(deltaTime);
            UpdateRectangle();

            BulletOwner owner = BulletOwner.None;
            if (Game1.bullets.UpdateItemCollisions(this, ref owner))
            {
                isDead = true;

                if (owner == BulletOwner.PlayerOne)
                    killedByPlayerOne = true;

                else
                    killedByPlayerOne = false;
            }

            UpdateGroundCeilingCollisions();

            glowAnime = AnimationClass.UpdateAnimations(glowAnime, deltaTime);

            base.Update(deltaTime);
        }

        private void UpdateGroundCeilingCollisions()
        {
            if (spriteRect.Y + spriteRect.Height > playArea.Y + playArea.Height)
                GetNewLaunch();
        }

        public void UpdateBallOrPaddleorBulletCollisions
            (Rectangle collisionRect, bool isPlayerOne)
        {
            if (spriteRect.Intersects(collisionRect))
            {
                isDead = true;
                killedByPlayerOne = isPlayerOne ? true : false;
            }
        }

        private void UpdateLaunchMovement(float deltaTime)
        {
            // The item rises from YInitial by v*t - a*t*t/2, so it climbs and falls back in an arc.
            spritePos.Y = YInitial - ((float)((velocity.Y * time) - 
                (time * time * acc) / 2));

            // Y is recomputed from the total launch time each frame, while X accumulates per
            // frame, so only X depends on deltaTime directly.
            spritePos.X += (velocity.X * deltaTime);

            // Relaunches once the item has moved fully past either side: beyond the right edge, or
            // a full sprite width left of the left edge.
            if (spritePos.X > playArea.X + playArea.Width || 
                spritePos.X < playArea.X - spriteRect.Width)
                GetNewLaunch();
        }

        private void SetUpLaunch()
        {
            XinitialMax = (int)Game1.getPercentage(XiniaialPixPerSecMaxPercent, 
                playArea.Width);

            XinitialMin = (int)Game1.getPercentage(XiniaialPixPerSecMinPercent, 
                playArea.Width);

            AccelMin = (int)Game1.getPercentage(AccelMinPercent, playArea.Height);
            AccelMax = (int)Game1.getPercentage(AccelMaxPercent, playArea.Height);
        }

        /// <summary>
        /// Gets a new launch for the item
        /// </summary>
        private void GetNewLaunch()
        {
            life--;

            // Random.Next excludes its upper bound, so acc runs from AccelMin up to AccelMax minus
            // one.
            acc = rand.Next(AccelMin, AccelMax);
            float whereYInitial = rand.Next(0, (int)Game1.getPercentage
                (50, playArea.Y + playArea.Height));

            spritePos.Y = rand.Next(0, playArea.Y + playArea.Height);
            YInitial = spritePos.Y + whereYInitial / 2;

            // A start point below the YinitialPercent line is pulled back up to that line, less
            // one sprite height.
            if (YInitial > Game1.getPercentage(YinitialPercent, playArea.Height))
                YInitial = Game1.getPercentage(YinitialPercent, playArea.Height) -
                    spriteRect.Height;

            // Choosing v = sqrt(2*a*h) makes the arc's peak rise about h above YInitial, since the
            // peak is v*v/(2*a); for example, a = 100 and h = 200 give v = 199, a rise of about
            // 198.
            velocity.Y = (float)Math.Sqrt((double)(2 * acc * whereYInitial)) - 1;

            // The new direction is the opposite of the last one: an item moving right or standing
            // still restarts at the right edge heading left, and a leftward one restarts just off
            // the left edge heading right.
            if (velocity.X >= 0)
            {
                spritePos.X = playArea.X + playArea.Width;
                velocity.X = rand.Next(XinitialMin, XinitialMax) * -1;
            }

            else
            {
                spritePos.X = playArea.X - spriteRect.Width;
                velocity.X = rand.Next(XinitialMin, XinitialMax);
            }

            time = 0;
        }

        public void DrawItem(SpriteBatch spriteBatch)
        {

            // The glow is drawn first, at twice the sprite's size and shifted up and left by half
            // that size, so it sits centred behind the sprite.
            spriteBatch.Draw(glowTex, 
                new Rectangle(spriteRect.X - (spriteRect.Width / 2), 
                    spriteRect.Y - (spriteRect.Height / 2), 
                    spriteRect.Width * 2, spriteRect.Height * 2), 
                glowAnime.frameRect,
                Color.White);

            spriteBatch.Draw(spriteTex, spriteRect, spriteColor);
        }
    }

}
