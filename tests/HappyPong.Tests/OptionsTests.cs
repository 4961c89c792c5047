/*
 * Checks the options held in HUD.optionsText: saving them, reading them back when storage starts,
 * their effect on music and sound-effect volume, the save warning without a storage device, and
 * the reset and default snapshots. Each test leaves the options at their defaults, saved, for the
 * next test on the shared game.
 */
using HappyPong;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace HappyPong.Tests
{
    [Collection("Game")]
    public class OptionsTests
    {
        readonly GameFixture fixture;

        public OptionsTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SavedOptionsAreReadBackAtStartAndActOnTheSound()
        {
            try
            {
                StorageSteps.Start(fixture);
                HUD.optionsText.SetCurrentValuesToDefalt();
                // One step down on music and, with the next two calls, two steps down on sound
                // effects; after the restart they read back as 9, a 0.9 player volume and a 0.8
                // master volume.
                HUD.optionsText.UpdateVolume(true, false);
                HUD.optionsText.UpdateVolume(false, false);
                HUD.optionsText.UpdateVolume(false, false);
                HUD.optionsText.UpdateInverYAxis(true);
                HUD.optionsText.UpdateRumble(false, new GameTime());
                // Saving with a device present raises no warning and writes the values that the
                // second Start reads back.
                HUD.optionsText.SetFileValuesToCurrent();
                Assert.False(HUD.optionsText.isSaveWarning);

                // A start reads the saved values back over the defaults it sets up.
                StorageSteps.Start(fixture);
                Assert.Equal(9, HUD.optionsText.values_cur.musicVolume);
                Assert.Equal(0.9f, MediaPlayer.Volume, 3);
                Assert.Equal(0.8f, SoundEffect.MasterVolume, 3);
                Assert.True(HUD.optionsText.isYaxisInverted_cur);
                Assert.False(HUD.optionsText.isRumbleOn_cur);
                Assert.Equal("Music:  90%", HUD.optionsText.subHeading_SoundMusic.message);

                // With no device the save raises the warning instead.
                StorageSteps.SetDeviceMissing(true);
                HUD.optionsText.SetFileValuesToCurrent();
                Assert.True(HUD.optionsText.isSaveWarning);
            }
            finally
            {
                // Brings the device back and saves the defaults even if an assert failed, so later
                // tests on the shared game start from them.
                StorageSteps.SetDeviceMissing(false);
                HUD.optionsText.SetCurrentValuesToDefalt();
                HUD.optionsText.SetFileValuesToCurrent();
            }
        }

        [Fact]
        public void ResetBringsBackTheEntryValuesDefaultTheDefaultsAndStepsStayInRange()
        {
            StorageSteps.Start(fixture);
            HUD.optionsText.SetCurrentValuesToDefalt();
            // A true second flag jumps music to MAX_VOLUME; MAX_VOLUME + 1 single steps down then
            // end at 0, so stepping stops at zero rather than wrapping.
            HUD.optionsText.UpdateVolume(true, true);
            Assert.Equal(HUD.OptionsMessages.MAX_VOLUME, HUD.optionsText.values_cur.musicVolume);
            for (int i = 0; i <= HUD.OptionsMessages.MAX_VOLUME; i++)
                HUD.optionsText.UpdateVolume(true, false);
            Assert.Equal(0, HUD.optionsText.values_cur.musicVolume);

            // Snapshots the current values, music 0 and display size 2, as the ones
            // SetCurrentValuesToReset restores.
            HUD.optionsText.SetResetValuesToCurrent();
            HUD.optionsText.UpdateVolume(true, true);
            // Display size steps from 2 to 3, then wraps to 0, which the test expects to give a
            // 640-pixel-wide back buffer.
            HUD.optionsText.UpdateDisplaySize(false);
            Assert.Equal(3, HUD.optionsText.values_cur.displaySize);
            HUD.optionsText.UpdateDisplaySize(false);
            Assert.Equal(0, HUD.optionsText.values_cur.displaySize);
            Assert.Equal(640, fixture.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);

            HUD.optionsText.SetCurrentValuesToReset();
            Assert.Equal(0, HUD.optionsText.values_cur.musicVolume);
            Assert.Equal(2, HUD.optionsText.values_cur.displaySize);

            HUD.optionsText.SetCurrentValuesToDefalt();
            Assert.Equal(HUD.OptionsMessages.values_defalt, HUD.optionsText.values_cur);
            Assert.Equal(Game1.SCREEN_WIDTH, fixture.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
        }
    }
}
