using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong.PelteRex.UI
{
    public class FileSaveTutorial
    {
        public static List<Words> highScoreWords_allTime = new List<Words>();
        public static List<Words> highScoreWords_classic = new List<Words>();
        public static List<Words> highScoreWords_balls = new List<Words>();
        public static List<Words> highScoreWords_bullets = new List<Words>();
        public static List<Words> highScoreWords_dev = new List<Words>();
        public static List<Words> statDataList_allTime = new List<Words>();
        public static List<Words> statDataList_classic = new List<Words>();
        public static List<Words> statDataList_balls = new List<Words>();
        public static List<Words> statDataList_bullets = new List<Words>();
        public static List<Words> statDataList_dev = new List<Words>();

        public bool isHighScore_GameMode;
        public bool isHighScore_AllTime;

        public void DrawHighScoreWords(SpriteBatch spriteBatch, List<Words> words, bool isHighScore)
        {
        }
    }
}
