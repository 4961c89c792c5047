using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace HappyPong.PelteRex.UI
{
    /// <summary>
    /// The high-score and statistics tables of each game mode and of all time, saved as XML in
    /// the game's container on the storage device, and the words the HighScores screen draws of
    /// them. The all-time score table is GameFiles.HighScores, which GameFiles saves itself.
    /// </summary>
    public class FileSaveTutorial
    {
        public const string TablesFileName = "tables.xml";
        /// <summary>The all-time statistics follow the four modes' (GameVariant order).</summary>
        public const int ALL_TIME = 4;
        /// <summary>Rows of the tables on screen, in % of the text area.</summary>
        const int FIRST_ROW = 12;
        const int ROW_HEIGHT = 7;

        public class Statistics
        {
            public int gamesPlayed;
            public long totalScore;
            public int highestLevel;
        }

        /// <summary>What tables.xml holds: a score table for each GameVariant, then statistics for each and for all time.</summary>
        public class Tables
        {
            public List<List<int>> scores = new List<List<int>>();
            public List<Statistics> statistics = new List<Statistics>();
        }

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
        static List<Words> rankWords = new List<Words>();

        public Tables tables = DefaultTables();

        /// <summary>Whether the last finished game's score entered its mode's table and the all-time one.</summary>
        public bool isHighScore_GameMode;
        public bool isHighScore_AllTime;

        /// <summary>Each mode's scores start as GameFiles' default table, 1000 down to 100.</summary>
        static Tables DefaultTables()
        {
            Tables defaults = new Tables();
            for (int mode = 0; mode < ALL_TIME; mode++)
            {
                List<int> scores = new List<int>();
                for (int i = 0; i < GameFiles.NUMBER_OF_FIELDS; i++)
                    scores.Add(1000 - (i * 100));
                defaults.scores.Add(scores);
            }
            for (int i = 0; i <= ALL_TIME; i++)
                defaults.statistics.Add(new Statistics());
            return defaults;
        }

        /// <summary>Reads the tables from the storage device, or starts from the defaults, and lays out their words.</summary>
        public void Load()
        {
            tables = (Tables)LoadFromDevice(TablesFileName, typeof(Tables)) ?? DefaultTables();
            SetUpWords();
        }

        /// <summary>
        /// A finished game's score and level go into its mode's tables and the all-time ones,
        /// which are then saved.
        /// </summary>
        public void RecordGame(Game1.GameVariant variant, Game1.PlayerStruct player, int level)
        {
            AddGame(tables.statistics[(int)variant], player.score, level);
            AddGame(tables.statistics[ALL_TIME], player.score, level);

            // GameFiles ranks and saves the all-time table; a score enters it when it beats the last entry.
            isHighScore_AllTime = player.score > GameFiles.HighScores[GameFiles.NUMBER_OF_FIELDS - 1];
            GameFiles.SaveHighScores(player);
            isHighScore_GameMode = InsertScore(tables.scores[(int)variant], player.score);

            SaveToDevice(TablesFileName, tables);
            SetUpWords();
        }

        static void AddGame(Statistics statistics, int score, int level)
        {
            statistics.gamesPlayed++;
            statistics.totalScore += score;
            statistics.highestLevel = Math.Max(statistics.highestLevel, level);
        }

        /// <summary>
        /// GameFiles' rule: the score goes above the first lower entry and the last entry drops
        /// off; a tie does not displace an existing score. True when the score entered.
        /// </summary>
        internal static bool InsertScore(List<int> table, int score)
        {
            for (int i = 0; i < table.Count; i++)
            {
                if (score > table[i])
                {
                    table.Insert(i, score);
                    table.RemoveAt(table.Count - 1);
                    return true;
                }
            }
            return false;
        }

        void SetUpWords()
        {
            rankWords.Clear();
            for (int i = 0; i < GameFiles.NUMBER_OF_FIELDS; i++)
            {
                Words rank = new Words((i + 1) + ".", WordSize(), RowRect(i));
                rank.LeftCenterAllighnWord(Game1.CalculateRectangleLocation(Game1.textAreaRect, 30, FIRST_ROW + i * ROW_HEIGHT, 10, ROW_HEIGHT));
                rankWords.Add(rank);
            }

            SetScoreWords(highScoreWords_allTime, GameFiles.HighScores);
            SetScoreWords(highScoreWords_classic, tables.scores[(int)Game1.GameVariant.Classic]);
            SetScoreWords(highScoreWords_balls, tables.scores[(int)Game1.GameVariant.BallsOnly]);
            SetScoreWords(highScoreWords_bullets, tables.scores[(int)Game1.GameVariant.BulletsOnly]);
            SetScoreWords(highScoreWords_dev, tables.scores[(int)Game1.GameVariant.Credits]);

            SetStatisticsWords(statDataList_allTime, tables.statistics[ALL_TIME]);
            SetStatisticsWords(statDataList_classic, tables.statistics[(int)Game1.GameVariant.Classic]);
            SetStatisticsWords(statDataList_balls, tables.statistics[(int)Game1.GameVariant.BallsOnly]);
            SetStatisticsWords(statDataList_bullets, tables.statistics[(int)Game1.GameVariant.BulletsOnly]);
            SetStatisticsWords(statDataList_dev, tables.statistics[(int)Game1.GameVariant.Credits]);
        }

        /// <summary>Each score right-aligned in the middle of its row; its rank is drawn beside it.</summary>
        static void SetScoreWords(List<Words> words, List<int> scores)
        {
            words.Clear();
            for (int i = 0; i < scores.Count; i++)
            {
                Words score = new Words(scores[i].ToString(), WordSize(), RowRect(i));
                score.RightCenterAllignWord(Game1.CalculateRectangleLocation(Game1.textAreaRect, 40, FIRST_ROW + i * ROW_HEIGHT, 30, ROW_HEIGHT));
                words.Add(score);
            }
        }

        static void SetStatisticsWords(List<Words> words, Statistics statistics)
        {
            long average = statistics.gamesPlayed == 0 ? 0 : statistics.totalScore / statistics.gamesPlayed;
            words.Clear();
            words.Add(new Words(string.Format("{0,-15}{1,12}", "Games Played", statistics.gamesPlayed), WordSize(), RowRect(0)));
            words.Add(new Words(string.Format("{0,-15}{1,12}", "Total Score", statistics.totalScore), WordSize(), RowRect(1)));
            words.Add(new Words(string.Format("{0,-15}{1,12}", "Average Score", average), WordSize(), RowRect(2)));
            words.Add(new Words(string.Format("{0,-15}{1,12}", "Highest Level", statistics.highestLevel), WordSize(), RowRect(3)));
        }

        static Point WordSize()
        {
            return FontClass.getSize(44, Game1.textAreaRect.Width);
        }

        static Rectangle RowRect(int row)
        {
            return Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, FIRST_ROW + row * ROW_HEIGHT, 100, ROW_HEIGHT);
        }

        /// <summary>Draws a table's rows; a high-score table gets its ranks beside them.</summary>
        public void DrawHighScoreWords(SpriteBatch spriteBatch, List<Words> words, bool isHighScore)
        {
            for (int i = 0; i < words.Count; i++)
            {
                if (isHighScore)
                    FontClass.DrawWord(spriteBatch, rankWords[i]);
                FontClass.DrawWord(spriteBatch, words[i]);
            }
        }

        /// <summary>Writes value as XML into the game's container on the storage device; false when there is no device.</summary>
        public static bool SaveToDevice(string fileName, object value)
        {
            if (Game1.StorageDevice == null || !Game1.StorageDevice.IsConnected)
                return false;
            using (StorageContainer container = GameFiles.OpenContainer(Game1.StorageDevice, GameFiles.ContainerName))
            using (Stream stream = container.OpenFile(fileName, FileMode.Create))
                new XmlSerializer(value.GetType()).Serialize(stream, value);
            return true;
        }

        /// <summary>Reads a file written by SaveToDevice; null when there is no device or no such file.</summary>
        public static object LoadFromDevice(string fileName, Type type)
        {
            if (Game1.StorageDevice == null || !Game1.StorageDevice.IsConnected)
                return null;
            using (StorageContainer container = GameFiles.OpenContainer(Game1.StorageDevice, GameFiles.ContainerName))
            {
                if (!container.FileExists(fileName))
                    return null;
                using (Stream stream = container.OpenFile(fileName, FileMode.Open))
                    return new XmlSerializer(type).Deserialize(stream);
            }
        }
    }
}
