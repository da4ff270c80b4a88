/*
 * Tests the Overwatch settings and sensor against a fresh random folder under the temp path, which
 * each test instance sets as the user documents folder and deletes recursively when disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using SensorCore;
using Xunit;

namespace OverSensor.Tests
{
    public class OverSensorTests : IDisposable
    {
        private readonly string _documents = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public OverSensorTests()
        {
            // xUnit creates one instance per test, so each test works under its own folder.
            Directories.UserDocumentsFolder = _documents;
        }

        public void Dispose()
        {
            Directory.Delete(_documents, true);
        }

        [Fact]
        public void LoadTakesVideoPathFromSettingsFileElseDefault()
        {
            var settings = new OverwatchSettings();
            settings.Load();
            // With no settings file, the video path falls back to Overwatch/videos under the
            // documents folder.
            Assert.Equal(Path.Combine(_documents, "Overwatch", "videos"), settings.VideoPath);

            var settingsFolder = Directory.CreateDirectory(Path.Combine(_documents, "Overwatch", "Settings"));
            File.WriteAllLines(Path.Combine(settingsFolder.FullName, "Settings_v0.ini"), new[] { "[MovieExport.1]", "VideoPath = /clips" });
            settings.Load();
            Assert.Equal("/clips", settings.VideoPath);
        }

        [Fact]
        public void NewVideoIsLoggedOnTickOnlyWhileRunning()
        {
            var videos = Directory.CreateDirectory(Path.Combine(_documents, "Overwatch", "videos")).FullName;
            var log = new StringWriter();
            Console.SetOut(log);
            var sensor = new OverwatchSensorMain();
            sensor.OnGameStart();
            var video = Path.Combine(videos, "highlight.mp4");
            File.WriteAllText(video, "");
            // The pause gives the file creation event time to arrive before the first tick.
            Thread.Sleep(1000);

            // Before IsRunning is set, the tick reports false and logs nothing, although the video
            // already exists.
            Assert.False(sensor.DoTick(null, true));
            Assert.Equal("", log.ToString());
            sensor.IsRunning = true;
            Assert.True(sensor.DoTick(new Bitmap(1, 1), true));
            Assert.Equal("Overwatch Highlight Added '" + video + "'" + Environment.NewLine, log.ToString());
        }
    }
}
