/*
 * Drives the in-game pause and volume controls through a seeded Session by executing named handler
 * calls. After each call it checks Time.timeScale, panel visibility and AudioListener.volume. The
 * Batak and Kagit scenes are used, and leaving from the pause ends in the Ayarlar scene.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>Pause and exit, and volume, in a game scene.</summary>
    public class ControlsTests
    {
        [Fact]
        public void PowerPausesTheGameDevamResumesItAndExitOpensTheMenu()
        {
            Session session = new Session("Batak", 1, TextWriter.Null);
            ExitButton exit = session.Scene.Get<ExitButton>();
            session.Execute("ExitButton.ClickedPower");
            // A time scale of 0 marks the pause; the wait below checks that Engine.GameTime does
            // not move meanwhile.
            Assert.Equal(0, Time.timeScale);
            Assert.True(exit.DevamDuringGame.activeSelf && exit.ExitDuringGame.activeSelf);
            double paused = Engine.GameTime;
            session.Execute("wait 5");
            Assert.Equal(paused, Engine.GameTime);

            session.Execute("ExitButton.ClickedEDevam");
            Assert.Equal(1, Time.timeScale);
            Assert.False(exit.DevamDuringGame.activeSelf || exit.ExitDuringGame.activeSelf);

            session.Execute("ExitButton.ClickedPower");
            session.Execute("ExitButton.ClickedExit");
            Assert.Equal("Ayarlar", session.Scene.Name);
            // The menu opened from the pause must not keep the paused time scale.
            Assert.Equal(1, Time.timeScale);
        }

        [Fact]
        public void VolumePanelPausesAndMuteSilencesAndResumes()
        {
            Session session = new Session("Kagit", 1, TextWriter.Null);
            VolumeControl volume = session.Scene.Get<VolumeControl>();
            // Starting from 0.5 shows that opening the panel itself sets the volume to 1.
            AudioListener.volume = 0.5f;
            session.Execute("VolumeControl.ClickOnIT");
            Assert.True(volume.VolumePanel.activeSelf);
            Assert.Equal(1, AudioListener.volume);
            Assert.Equal(0, Time.timeScale);

            session.Execute("VolumeControl.OKClicked");
            Assert.False(volume.VolumePanel.activeSelf);
            Assert.Equal(1, Time.timeScale);

            session.Execute("VolumeControl.ClickOnIT");
            // Mute both silences and closes the panel, restoring the time scale as OK does.
            session.Execute("VolumeControl.MuteVolume");
            Assert.Equal(0, AudioListener.volume);
            Assert.False(volume.VolumePanel.activeSelf);
            Assert.Equal(1, Time.timeScale);
        }
    }
}
