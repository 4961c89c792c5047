/*
 * Holds the menu background textures. LoadBackgroundTextures loads four difficulty images and four
 * game-mode images from the Backgrounds content folder into static fields. The two getters choose
 * among those fields by reading HUD's active difficulty or game-mode button. The getters only read
 * the fields, so LoadBackgroundTextures must run first; before that every field is still null, and
 * null is what the getters return.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using HappyPong.StateMachine;

using HappyPong.PrimaryClasses;

namespace HappyPong.PrimaryClasses
{
    public static class BackgroundManager
    {
        const string AssetPrefix_Base = "background_";
        const string AssetPrefix_Difficulty = "difficulty_";
        
        /// <summary>
        /// Filled by LoadTextures_Difficulty, one per HUD.DifficultyButtons case handled in
        /// GetBackgoundTexture_Difficulty.
        /// </summary>
        static Texture2D tex_difficulty_Newbie;
        static Texture2D tex_difficulty_ComeAtMeBrochacho;
        static Texture2D tex_difficulty_CEOofBosstown;
        static Texture2D tex_difficulty_GetReadyToDie;

        /// <summary>
        /// Filled by LoadTextures_Variant, one per HUD.GameModeButtons case handled in
        /// GetBackgoundTexture_Variant.
        /// </summary>
        static Texture2D tex_variant_Classic;
        static Texture2D tex_variant_WeponizerExtreme;
        static Texture2D tex_variant_Ballzooka;
        static Texture2D tex_variant_Credits;

        /// <summary>
        /// Both loaders are independent of each other; after this call every getter result is a
        /// loaded texture.
        /// </summary>
        public static void LoadBackgroundTextures(ContentManager Content)
        {
            LoadTextures_Difficulty(Content);
            LoadTextures_Variant(Content);
        }
        static void LoadTextures_Difficulty(ContentManager Content)
        {
            // Paths are relative to the ContentManager root directory; the ComeAtMeBrochacho asset
            // uses a shorter file name than the other three.
            tex_difficulty_Newbie = Content.Load<Texture2D>("Backgrounds/background_difficulty_newbie");
            tex_difficulty_ComeAtMeBrochacho = Content.Load<Texture2D>("Backgrounds/bk_dif_comeAtMeBro");
            tex_difficulty_CEOofBosstown = Content.Load<Texture2D>("Backgrounds/background_difficulty_CEOofBosstown"); 
            tex_difficulty_GetReadyToDie = Content.Load<Texture2D>("Backgrounds/background_difficulty_GetReadyToDie");
        }

        static void LoadTextures_Variant(ContentManager Content)
        {
            tex_variant_Classic = Content.Load<Texture2D>("Backgrounds/background_variant_Classic");
            tex_variant_Ballzooka = Content.Load<Texture2D>("Backgrounds/background_variant_Balls");
            tex_variant_WeponizerExtreme = Content.Load<Texture2D>("Backgrounds/background_variant_Guns");
            tex_variant_Credits = Content.Load<Texture2D>("Backgrounds/background_variant_Credits");
        }

        static Texture2D LoadBackground(ContentManager Content, string AssetName)
        {
            Texture2D Return = Content.Load<Texture2D>(AssetName);
            return Return;
        }
        
        public static Texture2D GetBackgoundTexture_Difficulty()
        {
            // Starting from the Newbie texture means a button value not matched by any case still
            // yields a background.
            Texture2D Return = tex_difficulty_Newbie;

            // HUD.activeButton_Difficulty is read on each call, so the result follows the current
            // menu selection without any caching here.
            switch (HUD.activeButton_Difficulty)
            {
                case HUD.DifficultyButtons.Newbie:
                    Return = tex_difficulty_Newbie;
                    break;
                case HUD.DifficultyButtons.ComeAtMeBrochacho:
                    Return = tex_difficulty_ComeAtMeBrochacho;
                    break;
                case HUD.DifficultyButtons.CEOofBosstown:
                    Return = tex_difficulty_CEOofBosstown;
                    break;
                case HUD.DifficultyButtons.GetReadyToDie:
                    Return = tex_difficulty_GetReadyToDie;
                    break;
            }

            return Return;
        }

        public static Texture2D GetBackgoundTexture_Variant()
        {
            // Starting from the Classic texture means a game-mode value not matched by any case
            // still yields a background.
            Texture2D Return = tex_variant_Classic;

            // HUD.activeButton_GameMode is read on each call, so the result tracks the current
            // selection.
            switch (HUD.activeButton_GameMode)
            {
                case HUD.GameModeButtons.Classic:
                    Return = tex_variant_Classic;
                    break;
                case HUD.GameModeButtons.Ballzooka:
                    Return = tex_variant_Ballzooka;
                    break;
                case HUD.GameModeButtons.WeponizerExtreme:
                    Return = tex_variant_WeponizerExtreme;
                    break;
                case HUD.GameModeButtons.Credits:
                    Return = tex_variant_Credits;
                    break;
            }

            return Return;
        }
    }
}
