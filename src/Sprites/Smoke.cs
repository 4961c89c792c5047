using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using HappyPong.PrimaryClasses;

namespace HappyPong.Sprites
{
    /// <summary>
    /// A particle emitter: each particle flies off in a random direction, falls under gravity,
    /// plays the smoke sheet and fades out over its life. Distances are percentages of the play
    /// area, so the smoke looks the same at any resolution.
    /// </summary>
    public class Smoke
    {
        struct Particle
        {
            public Vector2 position;
            public Vector2 velocity;
            public float life;
            public float totalLife;
            public AnimationStruct anime;
        }

        Texture2D texture;
        Random rand;
        List<Particle> particleList = new List<Particle>();

        float gravity;
        int particleSize;
        float maxSpeed;
        float minSpeed;
        float minLife;
        float maxLife;

        /// <param name="gravity">Downward pull, in % of the play-area height per second squared.</param>
        /// <param name="sizeFactor">Particle size as a share of one target's width.</param>
        /// <param name="maxSpeedPercent">Fastest start speed, in % of the play-area width per second.</param>
        /// <param name="minSpeedPercent">Slowest start speed, in % of the play-area width per second.</param>
        /// <param name="minLife">Shortest life in seconds.</param>
        /// <param name="maxLife">Longest life in seconds.</param>
        public Smoke(Texture2D texture, float gravity, float sizeFactor, Random random, int maxSpeedPercent, int minSpeedPercent, float minLife, float maxLife)
        {
            this.texture = texture;
            rand = random;
            this.gravity = Game1.getPercentage(gravity, Game1.playAreaRect.Height);
            particleSize = (int)(Game1.targetDimentions.X * sizeFactor + 0.5f);
            maxSpeed = Game1.getPercentage(maxSpeedPercent, Game1.playAreaRect.Width);
            minSpeed = Game1.getPercentage(minSpeedPercent, Game1.playAreaRect.Width);
            this.minLife = minLife;
            this.maxLife = maxLife;
        }

        public void Reset()
        {
            particleList.Clear();
        }

        /// <summary>
        /// Adds count particles centred on pos.
        /// </summary>
        public void AddParticles(Vector2 pos, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Particle particle = new Particle();
                particle.position = pos;
                particle.velocity = Physics.CalculateVector(rand.Next(0, 360),
                    minSpeed + (float)rand.NextDouble() * (maxSpeed - minSpeed), true);
                particle.totalLife = minLife + (float)rand.NextDouble() * (maxLife - minLife);
                particle.life = particle.totalLife;
                particle.anime = new AnimationStruct(texture);
                particleList.Add(particle);
            }
        }

        public void Update(float deltaTime)
        {
            for (int i = particleList.Count - 1; i >= 0; i--)
            {
                Particle particle = particleList[i];
                particle.life -= deltaTime;
                if (particle.life <= 0)
                {
                    particleList.RemoveAt(i);
                    continue;
                }
                particle.velocity.Y += gravity * deltaTime;
                particle.position += particle.velocity * deltaTime;
                particle.anime = AnimationClass.UpdateAnimations(particle.anime, deltaTime);
                particleList[i] = particle;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Particle particle in particleList)
            {
                Rectangle rect = new Rectangle((int)particle.position.X - particleSize / 2,
                    (int)particle.position.Y - particleSize / 2, particleSize, particleSize);
                spriteBatch.Draw(texture, rect, particle.anime.frameRect, Color.White * (particle.life / particle.totalLife));
            }
        }
    }
}
