/*
 * Sets up two smoke particle emitters from the same texture and starts bursts where collisions
 * happen. Ball hits on a paddle use ballCollision, while every collision involving a target uses
 * targetCollision. Each burst adds 2 particles at the given position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.Sprites
{
    public class SmokeCollection
    {
        /// <summary>
        /// Built with 12, 8, .1f and .4f as its last four settings, where targetCollision has 4, 1,
        /// .3f and 1.2f.
        /// </summary>
        public Smoke ballCollision;
        public Smoke targetCollision;

        public const string FolderName = "Animations/";
        public const string ballSmokeAssetName = "Explosion_Latice";
        public const string targetSmokeAssetName = "Explosion_Latice";
        Random rand = new Random();

        public SmokeCollection( ContentManager Content)
        {
            float gravity = 9.8f;
            // Both emitters share gravity 9.8 but differ in every other numeric setting, and each
            // gets its own new Random.
            ballCollision = new Smoke(Content.Load<Texture2D>(FolderName + ballSmokeAssetName), gravity, .8f, new Random(), 12, 8, .1f, .4f);
             targetCollision = new Smoke(Content.Load<Texture2D>(FolderName + targetSmokeAssetName), gravity, .9f, new Random(), 4, 1, .3f, 1.2f);              
        }

        /// <summary>
        /// Forwards to both emitters, so a single call clears the smoke from both.
        /// </summary>
        public void Reset()
        {
            ballCollision.Reset();
            targetCollision.Reset();
        }

        public void Update(float deltaTime)
        {
        }

        public void Draw(SpriteBatch spriteBatch)
        {
        }

        public void CreatePaddleBallSmoke(Vector2 pos)
        {
            ballCollision.AddParticles(pos, 2);
        }
        public void CreateBallWallSmoke(Vector2 pos)
        {
        }
        public void CreateBallBallSmoke(Vector2 pos)
        {
        }
        /// <summary>
        /// The target-related methods all feed the same emitter with the same count, so their smoke
        /// looks the same.
        /// </summary>
        public void CreateBallTargetSmoke(Vector2 pos)
        {
            targetCollision.AddParticles(pos, 2);
        }
        public void CreatePaddleTargetSmoke(Vector2 pos)
        {
            targetCollision.AddParticles(pos, 2);
        }
        public void CreateBulletWallSmoke(Vector2 pos)
        {
        }
        public void CreateBulletTargetSmoke(Vector2 pos)
        {
            targetCollision.AddParticles(pos, 2);
        }
    }
}
