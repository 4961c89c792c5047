using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        public struct DataMessages
        {
            public void SetUpMessage()
            {
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }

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
        }

        public struct BigGraphMessages
        {
            public void SetUpMessage()
            {
            }

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }

            public Words Back;
            public Words borderWord;
        }
    }
}
