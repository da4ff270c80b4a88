/*
 * Connects Overwatch to the sensor host through IGame, matching it by the window and process name
 * "Overwatch". Each OnGameStart re-reads the settings and points the highlight watcher at the
 * configured video folder.
 */
using System.Drawing;
using Newtonsoft.Json.Linq;
using SensorShared.GameManagement;

namespace OverSensor
{
    public class OverwatchSensorMain : IGame
    {
        readonly OverwatchHighlightWatcher _highlightWatcher = new OverwatchHighlightWatcher();
        private readonly OverwatchSettings _settings = new OverwatchSettings();
        public void OnActivationRequired()
        {
        }

        public void OnSensorActivated()
        {
        }

        public void OnInit()
        {
        }

        public void OnGameStart()
        {
            _settings.Load();
            _highlightWatcher.SetVideoDirectory(_settings.VideoPath);
        }

        public void OnGameEnd()
        {
        }

        public bool IsRunning { get; set; }

        public void OnTestControl(string type, JObject json)
        {
        }

        public string GetFullDebugString()
        {
            return "";
        }

        public bool DoTick(Bitmap bitmap, bool didFindWindow)
        {
            // IsRunning is only read here and never set in this class, so the caller of its public
            // setter decides when the watcher ticks.
            if (IsRunning)
            {
                _highlightWatcher.DoTick();
            }
            // The result depends only on whether a frame was supplied, not on didFindWindow or
            // IsRunning.
            return bitmap != null;
        }

        public string WindowName => "Overwatch";

        public string ProcessName => "Overwatch";

        public string GameName => "Overwatch";
    }
}
