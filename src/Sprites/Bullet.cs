using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// A shot that moves each frame, keeps a three-slot trail of past positions and frames, and
    /// flags itself dead on leaving the field or hitting something.
    /// </summary>
    public class Bullet : Sprite
    {
        private bool isPaddleBullet;

        public bool isDead;
        public BulletOwner onwer;
        public bool fromMachineGun;
        public bool fromLazer;
        public bool isMiss;

        //for the Lower accuracy item
        public bool lowerAcc = false;

        //variables for the ball trail effect
        List<Vector2> PosList;
        List<Rectangle> FrameRectList;
        Texture2D trialTex;
        AnimationStruct trailAnime;
        AnimationStruct bulletAnime;

        public Bullet(Texture2D texture, Texture2D trialTex, BulletOwner owner, bool isMachineGun, bool isLazer)
            : base(texture)
        {
            fromMachineGun = isMachineGun;
            fromLazer = isLazer;
            isMiss = false;
            onwer = owner;

            // The trail lists must exist before Reset runs, because Reset clears and refills them.
            PosList = new List<Vector2>();
            FrameRectList = new List<Rectangle>();

            Reset();

            this.trialTex = trialTex;
            // The trail and the body animate separately. Only the body animation passes a frame
            // time.
            trailAnime = new AnimationStruct(trialTex, 7, 1, false, Game1.light.random);
            bulletAnime = new AnimationStruct(texture, 7, 0, true, light.random, 0.05f);
        }

        public override void Reset()
        {
            // reset ball trail
            ResetBallTrail();

            //call the base class
            base.Reset();
        }

        /// <summary>
        /// Refills the trail with exactly three slots. UpdateTrail and DrawBullet rely on both
        /// lists having the same length.
        /// </summary>
        void ResetBallTrail()
        {
            //reset items in list to initial values
            PosList.Clear();
            FrameRectList.Clear();

            //add the initial values
            for (int i = 0; i < 3; i++)
            {
                PosList.Add(Vector2.Zero);
                FrameRectList.Add(Rectangle.Empty);
            }
        }


        /// <summary>
        /// Re-arms a pooled or new bullet. This must be called before Update, because it sets the
        /// direction flag and the start rectangle.
        /// </summary>
        public void Initialize(Vector2 velocity, Point centerPoint, float width, float height, bool isPaddleBullet)
        {
            //start not dead
            isDead = false;

            //if is a paddle bullet, then start at the top of the paddle
            this.isPaddleBullet = isPaddleBullet;

            //set the color to White
            spriteColor = Color.White;

            //velocity
            this.velocity = velocity;

            //start the bullet in the center of the paddle
            spritePos.X = centerPoint.X - width / 2;

            //if paddle, top of paddle, else, bottom of the block
            if (isPaddleBullet) spritePos.Y = centerPoint.Y - height;
            else spritePos.Y = centerPoint.Y;

            //change the rectangle
            resetRect = new Rectangle((int)spritePos.X, (int) spritePos.Y, (int)(width + 0.5f), (int)(height + 0.5f));
            // The width and height are rounded to the nearest pixel by adding 0.5 before
            // truncating. For example, 4.6 becomes 5.
            spriteRect = resetRect;

            base.Initialize();

        }

        /// <summary>
        /// Order matters here. The rectangle is rebuilt from the new position before the trail and
        /// the collision checks read it.
        /// </summary>
        public override void Update(float deltaTime)
        {
            //update the movement of the bullet
            UpdateMovement(deltaTime);

            //update the sprite rectangle with the sprite position
            UpdateRectangle();

            //update the bullet trail
            UpdateTrail(deltaTime);

            //Update the wall collisions
            UpdateWallCollisions();

            //Update the ceiling and ground collisions
            UpdateGroundCeilingCollisions();

            //call the base update
            base.Update(deltaTime);
        }

        /// <summary>
        /// Shifts the trail one slot per frame. Slot 0 gets the current position and frame, each
        /// older slot takes the one before it, and the oldest value drops off.
        /// </summary>
        private void UpdateTrail(float deltaTime)
        {
            //update the animations
            trailAnime = AnimationClass.UpdateAnimations(trailAnime, deltaTime);
            bulletAnime = AnimationClass.UpdateAnimations(bulletAnime, deltaTime);

            // For example, with slots [A, B, C] and current position P, the trail becomes [P, A,
            // B].
            Vector2 posSource = spritePos;

            Vector2 posTemp;
            Rectangle rectSource = trailAnime.frameRect;
            Rectangle rectDest;

            for (int i = 0; i < PosList.Count; i++)
            {
                posTemp = PosList[i];
                rectDest = FrameRectList[i];
                PosList[i] = posSource;
                FrameRectList[i] = rectSource;

                posSource = posTemp;
                rectSource = rectDest;
            }

        }

        public void UpdateGroundCeilingCollisions()
        {

            // A paddle shot only dies at the top edge, and that counts as a miss for accuracy.
            // Other shots die at the bottom edge.
            if (isPaddleBullet)
            {
                //check top collision
                if (spriteRect.Y < playArea.Y)
                {
                    isDead = true;
                    isMiss = true;

                    // Pops a short red text at the point where the shot leaves the field.
                    MessageClass.initializeNewCollisionMessage("Fist", spriteRect, 0.2f, light.AddNoiseToColor(Color.Red, rand.Next(), 75, true), 0.5f, FontClass.fontSize.Tiny, 1);
                }

            }
            else
            {
                if (spriteRect.Y + spriteRect.Height > (playArea.Y + playArea.Height))
                {
                    isDead = true;
                }
            }
        }

        /// <summary>
        /// Paddle shots die once they are fully past either side wall and are counted as misses.
        /// Other shots bounce by flipping their X velocity.
        /// </summary>
        public void UpdateWallCollisions()
        {
            // changes is the directions
            if (isPaddleBullet)
            {
                // if outside the play area then kill the bullet
                if ((spriteRect.X + spriteRect.Width) < playArea.X || (spriteRect.X > playArea.X + playArea.Width))
                {
                    isDead = true;
                    isMiss = true;
                }
            }
            else
            {
                //if colliding with left wall wall
                if (spriteRect.X < playArea.X)
                {
                    // fix the sprite position
                    spritePos.X = playArea.X;

                    // change the velocity
                    velocity.X *= -1;
                }

                // if colliding with right wall
                if (spriteRect.X + spriteRect.Width > playArea.X + playArea.Width)
                {
                    // fix the sprite position
                    spritePos.X = playArea.X + playArea.Width - spriteRect.Width;

                    //change the velocity
                    velocity.X *= -1;
                }
            }
        }

        /// <summary>
        /// Checks whether the bullet collides with the given rectangle.
        /// </summary>
        /// <param name="collisionRect"></param>
        public bool UpdateObjectCollisions(Rectangle collisionRect)
        {

            //if the sprite is colliding with the collision rectangle
            if (spriteRect.Intersects(collisionRect))
            {
                // if lazer then don't kill the bullet
                if (!fromLazer)
                {
                    // Laser shots pass through and stay alive. They still report the hit, so the
                    // caller sees it on every frame they overlap.
                    isDead = true;
                }

                // return true as bullet is colliding
                return true;
            }

            // return false otherwise
            return false;
        }

        /// <summary>
        /// Speed is in units per second, scaled by the frame time.
        /// </summary>
        public void UpdateMovement(float deltaTime)
        {
            //update the position of the sprite
            spritePos.X += deltaTime * velocity.X;
            spritePos.Y += deltaTime * velocity.Y;
        }

        private void UdpateItemCollisions(bool isOnePl)
        {
            //update the item collision 
            Game1.items.CheckColliison(spriteRect, isOnePl);
        }


        /// <summary>
        /// The trail is drawn oldest first at alpha 50, so the newer copies sit on top. The trail
        /// is skipped entirely while the game is running slowly.
        /// </summary>
        public void DrawBullet(SpriteBatch spriteBatch)
        {
            //destination rectangle
            Rectangle destRect = spriteRect;
            Color temp = spriteColor;

            temp.A = 50;

            if (!Game1.IS_RUNNING_SLOWLY)
            {
                for (int i = PosList.Count - 1; i >= 0; i--)
                {
                    //set the destRectangle
                    destRect.X = (int)PosList[i].X;
                    destRect.Y = (int)PosList[i].Y;

                    //draw the trail
                    spriteBatch.Draw(
                        trialTex,
                        destRect,
                        FrameRectList[i],
                        temp);
                }
            }

            // Player one's shot is drawn whole at its rectangle. Other shots use the current
            // animation frame at destRect. When the trail was drawn, destRect holds trail slot 0,
            // which is the position from this frame's update.
            if (onwer == BulletOwner.PlayerOne)
            {
                //draw the bullet
                spriteBatch.Draw(
                    spriteTex,
                    spriteRect,
                    null,
                    spriteColor);
            }
            else
            {
                //draw the sprite animations
                spriteBatch.Draw(
                    spriteTex,
                    destRect,
                    bulletAnime.frameRect,
                    Color.White);
            }

        }


    }
}
