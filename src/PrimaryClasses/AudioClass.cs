/*
 * Loads one sound effect and four songs into static fields, then drives the XNA MediaPlayer from
 * those fields. LoadMusic has to run first, since every other method reads what it stored.
 * UpdateMusic toggles on the player state: playing pauses, paused resumes, and stopped starts the
 * looping game song. BeginGameSong and BeginMenuSong share one pattern: stop whatever is playing,
 * then loop their own track.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
/*This is where how the game will manage its sound*/
namespace HappyPong.PrimaryClasses
{
    public static class AudioClass
    {
        public const string MUSIC_FOLDER = "Music/";
        

        #region Asset Name
        public const string ChineseAsset = "Chinese Pong - MP3";
        public const string SoulAsset = "Benevolent Soul of Pong Paradise";
        public const string EndevoringAsset = "EndevoringStruggleSuperSlam -MP3";
        public const string PowerAsset = "PowerDriverBeatMaster - MP3";

        #endregion
        #region Music
        static Song ChinesePong;
        public static Song EndevoringStruggle;
        public static Song BenevolentSoul;
        public static Song PowerBeat;
        public static Song StartGameSong;
        static SoundEffect startGameSound;
        #endregion
        public static void LoadMusic(ContentManager Content)
        {
            startGameSound = Content.Load<SoundEffect>("SoundFX/PlayerInput/Engine - MP3");
            ChinesePong = Content.Load<Song>(MUSIC_FOLDER + ChineseAsset);
            EndevoringStruggle = Content.Load<Song>(MUSIC_FOLDER + EndevoringAsset);
            BenevolentSoul = Content.Load<Song>(MUSIC_FOLDER + SoulAsset);
            PowerBeat = Content.Load<Song>(MUSIC_FOLDER + PowerAsset);
            // The game track is chosen here by pointing at an already loaded song; BeginGameSong
            // plays whatever this field holds.
            StartGameSong = EndevoringStruggle;

        }
        public static void UpdateMusic()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
            }
            else if (MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Resume();
            }
            else if (MediaPlayer.State == MediaState.Stopped)
            {
                // A stopped player, as before any song has started, begins the game song instead
                // of staying silent.
                BeginGameSong();

            }
        }

        public static void BeginGameSong()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                // Stopping first lets the next check pass, so a playing song is replaced; a paused
                // song matches neither check and stays paused.
                MediaPlayer.Stop();
            }
            if (MediaPlayer.State == MediaState.Stopped)
            {
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Play(StartGameSong);
            }
        }
        public static void BeginMenuSong()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Stop();
            }
            if (MediaPlayer.State == MediaState.Stopped)
            {
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Play(ChinesePong);
            }
        }

        public static void PlayStartOfGameSound()
        {
            // Plays through the sound effect system, apart from MediaPlayer, so it can sound over
            // the current song.
            startGameSound.Play();
        }


    }
}
