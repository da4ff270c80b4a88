/*
 * Logs every file that the SensorFileAddWatcher reports as added to the Overwatch video folder.
 * The watcher uses the folder check interval from OverwatchConsts. Call SetVideoDirectory to pick
 * the folder, then call DoTick repeatedly so the watcher can run.
 */
using System.IO;
using SensorShared.FileAccess;
using SensorShared.OverallGameState;

namespace OverSensor
{
    public class OverwatchHighlightWatcher
    {
        private readonly SensorFileAddWatcher _fileAddWatcher = new SensorFileAddWatcher(OverwatchConsts.TimeBetweenVideoFolderExistenceChecksInMs);

        public OverwatchHighlightWatcher()
        {
            _fileAddWatcher.Added += fileAddWatcher_Added;
        }

        public void SetVideoDirectory(string dir)
        {
            _fileAddWatcher.Reset();
            _fileAddWatcher.AddDirectoryWatcher(dir, "*.*");
        }

        private static void fileAddWatcher_Added(FileSystemEventArgs args)
        {
            // Only the full path of the new file is logged.
            OverallGameStateLogger.AddMessage("Overwatch Highlight Added '" + args.FullPath + "'");
        }

        public void DoTick()
        {
            _fileAddWatcher.DoTick();
        }
    }
}
