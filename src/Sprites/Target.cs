using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// One face target, built from the numbers its traits gave (TargetInitializationData). It
    /// falls and drifts sideways at its speeds, turning at the side walls, takes hits down from
    /// its strength, wins them back on its regeneration interval, and fires its weapon on its
    /// shot interval once it is inside the play area.
    /// </summary>
    public class Target : Sprite
    {
        /// <summary>Points for every hit on a one-cell target; bigger targets give more.</summary>
        public const int POINTS_PER_HIT = 100;

        public TargetTraits.TargetInitializationData data;
        /// <summary>Set when the last hit took its strength to 0.</summary>
        public bool isDead;

        /// <summary>
        /// The target's cell size (targetDimentionFactor target cells square) at position, with
        /// the face texture it is drawn with.
        /// </summary>
        public Target(TargetTraits.TargetInitializationData data, Texture2D face, Vector2 position)
            : base(face)
        {
            this.data = data;
            int size = (int)(Game1.targetDimentions.X * data.targetDimentionFactor + 0.5f);
            resetRect = new Rectangle((int)position.X, (int)position.Y, size, size);
            velocity = new Vector2(data.pixelsPerSecondSideWays, data.pixelsPerSecondDown);
            Initialize();
        }

        public override void Update(float deltaTime)
        {
            spritePos += velocity * deltaTime;
            UpdateWallCollisions();
            UpdateRectangle();
            UpdateRegeneration(deltaTime);
            UpdateWeapon(deltaTime);
            base.Update(deltaTime);
        }

        private void UpdateWallCollisions()
        {
            if (spritePos.X < playArea.Left)
            {
                spritePos.X = playArea.Left;
                velocity.X = -velocity.X;
            }
            else if (spritePos.X + spriteRect.Width > playArea.Right)
            {
                spritePos.X = playArea.Right - spriteRect.Width;
                velocity.X = -velocity.X;
            }
        }

        /// <summary>
        /// A damaged target gets one hit of strength back each regeneration interval.
        /// </summary>
        private void UpdateRegeneration(float deltaTime)
        {
            if (data.can_Regenerate && data.currentStrength < data.initialStrength)
            {
                data.regenerationTimer += deltaTime;
                if (data.regenerationTimer >= data.regenerationInterval)
                {
                    data.regenerationTimer = 0;
                    data.currentStrength++;
                }
            }
        }

        /// <summary>
        /// Each shot sends one bullet (or laser) along every velocity of the target's shot
        /// pattern and speed.
        /// </summary>
        private void UpdateWeapon(float deltaTime)
        {
            if (data.can_ShootWeapon && spriteRect.Top >= playArea.Top)
            {
                data.shotspeedTimer += deltaTime;
                if (data.shotspeedTimer >= data.shotspeedInterval)
                {
                    data.shotspeedTimer = 0;
                    List<Vector2> velocityList = TargetTraits.TargetTraitIDStats.GetBulletVelocitys(data.ID.shot, data.ID.shotSpeed);
                    foreach (Vector2 shotVelocity in velocityList)
                    {
                        Game1.bullets.AddTargetBullet(shotVelocity, spriteRect, !data.is_WeaponBullets);
                    }
                }
            }
        }

        /// <summary>
        /// Takes damage off the strength; at 0 the target is dead.
        /// </summary>
        public void Hit(int damage)
        {
            data.currentStrength -= damage;
            if (data.currentStrength <= 0)
            {
                isDead = true;
            }
        }

        /// <summary>
        /// The points one hit is worth: POINTS_PER_HIT for every cell the target covers.
        /// </summary>
        public int AddBulletPoints()
        {
            return POINTS_PER_HIT * data.targetDimentionFactor * data.targetDimentionFactor;
        }

        /// <summary>
        /// The square an exploding target blasts: explodsionDimentionFactor target cells wide,
        /// centred on it.
        /// </summary>
        public Rectangle GetExplosionRect()
        {
            int size = (int)(Game1.targetDimentions.X * data.explodsionDimentionFactor + 0.5f);
            return new Rectangle(spriteRect.Center.X - size / 2, spriteRect.Center.Y - size / 2, size, size);
        }

        /// <summary>
        /// The face, reddened as the target loses strength.
        /// </summary>
        public void DrawTarget(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(spriteTex, spriteRect,
                Color.Lerp(Color.Red, spriteColor, (float)data.currentStrength / data.initialStrength));
        }
    }
}
