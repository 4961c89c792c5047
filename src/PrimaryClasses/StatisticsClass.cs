using System.Collections.Generic;

namespace HappyPong.PrimaryClasses
{
    /// <summary>
    /// What a game records about itself as it runs: the level, and once every SAMPLE_INTERVAL a
    /// sample of each figure the Data screen shows, so that each can be drawn as a graph. The last
    /// sample of a list is the game's final value.
    /// </summary>
    public class StatisticsClass
    {
        /// <summary>Seconds between two samples.</summary>
        public const float SAMPLE_INTERVAL = 1f;

        public int level = 1;
        /// <summary>Seconds played.</summary>
        public float time;
        public int targetsKilled;
        float sampleTimer;

        public List<float> scoreList = new List<float>();
        public List<float> targetsOnScreenList = new List<float>();
        public List<float> lifeList = new List<float>();
        public List<float> levelList = new List<float>();
        /// <summary>Score over the seconds played so far.</summary>
        public List<float> scorePerSecondList = new List<float>();
        /// <summary>Targets killed over the seconds played so far.</summary>
        public List<float> targetsKilledPerSecondList = new List<float>();
        public List<float> bulletsFiredList = new List<float>();
        public List<float> bulletAccuracyList = new List<float>();

        public void Reset()
        {
            level = 1;
            time = 0;
            targetsKilled = 0;
            sampleTimer = 0;
            scoreList.Clear();
            targetsOnScreenList.Clear();
            lifeList.Clear();
            levelList.Clear();
            scorePerSecondList.Clear();
            targetsKilledPerSecondList.Clear();
            bulletsFiredList.Clear();
            bulletAccuracyList.Clear();
        }

        /// <summary>
        /// Counts the time played and takes a sample every SAMPLE_INTERVAL.
        /// </summary>
        public void Update(float deltaTime, int score, int targetsOnScreen, int life, int bulletsFired, float bulletAccuracy)
        {
            time += deltaTime;
            sampleTimer += deltaTime;
            if (sampleTimer >= SAMPLE_INTERVAL)
            {
                sampleTimer -= SAMPLE_INTERVAL;
                AddSample(score, targetsOnScreen, life, bulletsFired, bulletAccuracy);
            }
        }

        /// <summary>
        /// Records one sample of every figure; the game's end takes a last one.
        /// </summary>
        public void AddSample(int score, int targetsOnScreen, int life, int bulletsFired, float bulletAccuracy)
        {
            scoreList.Add(score);
            targetsOnScreenList.Add(targetsOnScreen);
            lifeList.Add(life);
            levelList.Add(level);
            scorePerSecondList.Add(score / time);
            targetsKilledPerSecondList.Add(targetsKilled / time);
            bulletsFiredList.Add(bulletsFired);
            bulletAccuracyList.Add(bulletAccuracy);
        }
    }
}
