using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        /// <summary>
        /// The end-of-game analytics: Next and Menu on the top row, then two columns of four
        /// statistics, each with its final value and a small graph of its samples (Game1.stat).
        /// </summary>
        public struct DataMessages
        {
            /// <summary>Letters across the text area for the statistic words.</summary>
            const int CHAR_SIZE = 50;

            /// <summary>A white texture the graphs are drawn with; Game1 loads it with the play content.</summary>
            public static Texture2D graphTex;

            public Words borderWord;
            public Words menu;
            public Words next;
            public Words word_bulletAccuracy;
            public Words word_bulletsFired;
            public Words word_level;
            public Words word_life;
            public Words word_score;
            public Words word_scorePerSecond;
            public Words word_targetsKilledPerSecond;
            public Words word_targetsOnScreen;

            public void SetUpMessage()
            {
                next = SetSceenWord("Next", 0, 0);
                menu = SetSceenWord("Menu", 1, 0);

                word_score = SetSceenWord("Score", 0, 1);
                word_targetsOnScreen = SetSceenWord("Targets On Screen", 0, 2);
                word_life = SetSceenWord("Health", 0, 3);
                word_level = SetSceenWord("Level", 0, 4);

                word_scorePerSecond = SetSceenWord("Score Per Second", 1, 1);
                word_targetsKilledPerSecond = SetSceenWord("Kills Per Second", 1, 2);
                word_bulletsFired = SetSceenWord("Bullets Fired", 1, 3);
                word_bulletAccuracy = SetSceenWord("Bullet Accuracy", 1, 4);

                borderWord = next;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                DrawBorder(spriteBatch, borderWord, true, false);
                FontClass.DrawWord(spriteBatch, next);
                FontClass.DrawWord(spriteBatch, menu);

                DrawStatistic(spriteBatch, DataButtons.Score, word_score, 0, 1);
                DrawStatistic(spriteBatch, DataButtons.TargetsOnScreen, word_targetsOnScreen, 0, 2);
                DrawStatistic(spriteBatch, DataButtons.Health, word_life, 0, 3);
                DrawStatistic(spriteBatch, DataButtons.Level, word_level, 0, 4);

                DrawStatistic(spriteBatch, DataButtons.PointsPerSecond, word_scorePerSecond, 1, 1);
                DrawStatistic(spriteBatch, DataButtons.KillCount, word_targetsKilledPerSecond, 1, 2);
                DrawStatistic(spriteBatch, DataButtons.BulletsFired, word_bulletsFired, 1, 3);
                DrawStatistic(spriteBatch, DataButtons.BulletAccuracy, word_bulletAccuracy, 1, 4);

                DrawControlWords(spriteBatch, true, false, true, true, false, false, false, false, false, false);
            }

            /// <summary>
            /// The word strip of a cell: column 0 is the left half, column 1 the right; row 0 is
            /// the top row (Next and Menu), rows 1 to 4 the statistics, 20 % of the text area apart.
            /// </summary>
            static Rectangle GetWordRect(int column, int row)
            {
                float y = (row == 0) ? 0 : 12 + (row - 1) * 20;
                return Game1.CalculateRectangleLocation(Game1.textAreaRect, column * 52, y, 48, 7);
            }

            /// <summary>
            /// The graph under a statistic's word.
            /// </summary>
            static Rectangle GetGraphRect(int column, int row)
            {
                return Game1.CalculateRectangleLocation(Game1.textAreaRect, column * 52, 12 + (row - 1) * 20 + 8, 48, 11);
            }

            static Words SetSceenWord(string message, int column, int row)
            {
                Rectangle wordRect = GetWordRect(column, row);
                Words word = new Words(message, FontClass.getSize(CHAR_SIZE, Game1.textAreaRect.Width), wordRect);
                word.LeftCenterAllighnWord(wordRect);
                return word;
            }

            /// <summary>
            /// The word, its final value at the right end of its strip, and its graph below.
            /// </summary>
            static void DrawStatistic(SpriteBatch spriteBatch, DataButtons button, Words word, int column, int row)
            {
                Rectangle wordRect = GetWordRect(column, row);
                Words value = new Words(GetFinalValue(button), word.size, wordRect, Color.White);
                value.RightCenterAllignWord(wordRect);

                FontClass.DrawWord(spriteBatch, word);
                FontClass.DrawWord(spriteBatch, value);
                DrawGraph(spriteBatch, GetGraphRect(column, row), GetStatisticSamples(button), word.color);
            }
        }

        /// <summary>
        /// The statistic chosen on the Data screen (activeButton_Data), large.
        /// </summary>
        public struct BigGraphMessages
        {
            public Words Back;
            public Words borderWord;

            public void SetUpMessage()
            {
                Back = new Words("Back", FontClass.getSize(30, Game1.textAreaRect.Width),
                    Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 84, 100, 8));
                borderWord = Back;
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
                Words title = new Words(GetPoofyWord_Data(activeButton_Data).message + ": " + GetFinalValue(activeButton_Data),
                    FontClass.getSize(30, Game1.textAreaRect.Width),
                    Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 0, 100, 10), Color.White);
                FontClass.DrawWord(spriteBatch, title);
                DrawGraph(spriteBatch, Game1.CalculateRectangleLocation(Game1.textAreaRect, 0, 12, 100, 68),
                    GetStatisticSamples(activeButton_Data), activeColor);

                DrawBorder(spriteBatch, borderWord, true, false);
                FontClass.DrawWord(spriteBatch, Back);
                DrawControlWords(spriteBatch, true, false, true, false, false, false, false, false, false, false);
            }
        }

        /// <summary>
        /// The samples Game1.stat took of a Data screen statistic.
        /// </summary>
        static List<float> GetStatisticSamples(DataButtons button)
        {
            switch (button)
            {
                case DataButtons.Score:
                    return Game1.stat.scoreList;
                case DataButtons.TargetsOnScreen:
                    return Game1.stat.targetsOnScreenList;
                case DataButtons.Health:
                    return Game1.stat.lifeList;
                case DataButtons.Level:
                    return Game1.stat.levelList;
                case DataButtons.PointsPerSecond:
                    return Game1.stat.scorePerSecondList;
                case DataButtons.KillCount:
                    return Game1.stat.targetsKilledPerSecondList;
                case DataButtons.BulletsFired:
                    return Game1.stat.bulletsFiredList;
                case DataButtons.BulletAccuracy:
                    return Game1.stat.bulletAccuracyList;
            }
            return new List<float>();
        }

        /// <summary>
        /// The last sample of a statistic as text: the rates with two decimals, accuracy as a
        /// percentage, the rest whole.
        /// </summary>
        static string GetFinalValue(DataButtons button)
        {
            List<float> samples = GetStatisticSamples(button);
            float value = (samples.Count > 0) ? samples[samples.Count - 1] : 0;
            switch (button)
            {
                case DataButtons.PointsPerSecond:
                case DataButtons.KillCount:
                    return value.ToString("0.00");
                case DataButtons.BulletAccuracy:
                    return value.ToString("0") + "%";
            }
            return value.ToString("0");
        }

        /// <summary>
        /// One bar a sample, left to right in time, scaled so the largest sample fills the height.
        /// </summary>
        static void DrawGraph(SpriteBatch spriteBatch, Rectangle rect, List<float> samples, Color color)
        {
            spriteBatch.Draw(DataMessages.graphTex, rect, Color.White * 0.1f);

            float max = 0;
            foreach (float sample in samples)
            {
                if (sample > max)
                    max = sample;
            }

            for (int i = 0; i < samples.Count && max > 0; i++)
            {
                int left = rect.X + i * rect.Width / samples.Count;
                int right = rect.X + (i + 1) * rect.Width / samples.Count;
                int height = (int)(rect.Height * samples[i] / max);
                spriteBatch.Draw(DataMessages.graphTex,
                    new Rectangle(left, rect.Bottom - height, System.Math.Max(right - left, 1), height), color);
            }
        }
    }
}
