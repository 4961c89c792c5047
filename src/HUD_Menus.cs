using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HappyPong
{
    public static partial class HUD
    {
        public struct SplashMessages
        {
            public void SetUpMessage()
            {
            }


            public void DrawMenuMessages(SpriteBatch spriteBatch)
            {
            }
        }

        public struct MainMenuMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
            public Words buy;
            public Words highScores;
            public Words play;
            public Words quit;
            public Words setting;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }
        }

        public struct GameModeMessages
        {
            public void SetUpMessage()
            {
            }

            public Words Ballzooka;
            public Words borderWord;
            public Words classic;
            public Words credits;
            public Words suprize;
            public Words WeponizerExtreme;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }
        }

        public struct DifficultyMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
            public Words c4;
            public Words d1;
            public Words d2;
            public Words d3;
            public Words suprize;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }
        }

        public struct CustomazationMessages
        {
            public void SetUpMessage(bool isDemo)
            {
            }

            public enum MusicType
            {
                Intense,
                Relaxing,
                Pumpin
            }

            public Words barcode;
            public Words borderWord;
            public Words earthquake;
            public Words flipping;
            public Words fullThrotel;
            public Words hallusinate;
            public bool isbarcode;
            public bool ISDEMO;
            public bool isEarthquake;
            public bool isFlipping;
            public bool isfullThrotel;
            public bool isHallusanation;
            public bool isliquify;
            public bool isScolling;
            public bool istechnoColor;
            public bool isvolcano;
            public bool isWarping;
            public Words liquify;
            public Words music;
            public HUD.CustomazationMessages.MusicType musicType;
            public Words scrolling;
            public Words startGame;
            public Words technoColor;
            public Words volcano;
            public Words warping;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isDemo)
            {
            }
        }

        public struct SettingsMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
            public Words controls;
            public Words credits;
            public Words howToPlay;
            public Words options;

            public void DrawMenuMessages(SpriteBatch spriteBatch, bool isPlayingGame)
            {
            }
        }

        public struct PauseMessages
        {
            public void SetUpMessage()
            {
            }

            public Words borderWord;
            public Words endgame;
            public Words restart;
            public Words resume;
            public Words settings;
            public Words warningNo;
            public Words warningYes;

            public void DrawMenuMessages(SpriteBatch spriteBatch)
            {
            }
        }
    }
}
