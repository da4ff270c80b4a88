// Stand-in for the sensor host's library SensorShared, which is not to be had: only what OverSensor uses.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace SensorShared.GameManagement
{
    public interface IGame
    {
        void OnInit();
        void OnGameStart();
        bool IsRunning { get; set; }
        bool DoTick(Bitmap bitmap, bool didFindWindow);
        string GameName { get; }
    }
}

namespace SensorShared.OverallGameState
{
    public static class OverallGameStateLogger
    {
        public static void AddMessage(string message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace SensorShared.FileAccess
{
    public class SensorFileAddWatcher
    {
        private readonly long _existenceCheckIntervalInMs;
        private readonly Stopwatch _sinceExistenceCheck = new Stopwatch();
        private readonly List<Tuple<string, string>> _missingDirectories = new List<Tuple<string, string>>();
        private readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();
        private readonly ConcurrentQueue<FileSystemEventArgs> _added = new ConcurrentQueue<FileSystemEventArgs>();

        public event Action<FileSystemEventArgs> Added;

        public SensorFileAddWatcher(long existenceCheckIntervalInMs)
        {
            _existenceCheckIntervalInMs = existenceCheckIntervalInMs;
        }

        public void AddDirectoryWatcher(string dir, string filter)
        {
            _missingDirectories.Add(Tuple.Create(dir, filter));
            WatchExistingDirectories();
        }

        public void Reset()
        {
            _missingDirectories.Clear();
            foreach (var watcher in _watchers)
            {
                watcher.Dispose();
            }
            _watchers.Clear();
        }

        public void DoTick()
        {
            if (_sinceExistenceCheck.ElapsedMilliseconds >= _existenceCheckIntervalInMs)
            {
                WatchExistingDirectories();
            }
            FileSystemEventArgs args;
            while (_added.TryDequeue(out args))
            {
                Added?.Invoke(args);
            }
        }

        private void WatchExistingDirectories()
        {
            _sinceExistenceCheck.Restart();
            foreach (var directory in _missingDirectories.ToArray())
            {
                if (Directory.Exists(directory.Item1))
                {
                    var watcher = new FileSystemWatcher(directory.Item1, directory.Item2);
                    watcher.Created += (sender, args) => _added.Enqueue(args);
                    watcher.EnableRaisingEvents = true;
                    _watchers.Add(watcher);
                    _missingDirectories.Remove(directory);
                }
            }
        }
    }
}
