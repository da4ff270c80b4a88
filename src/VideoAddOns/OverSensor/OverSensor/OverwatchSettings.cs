/*
 * Finds the Overwatch video folder by reading Settings_v0.ini under the user's Documents folder.
 * If no setting is found, it uses the Overwatch videos folder there.
 */
using System;
using System.IO;
using SensorCore;

namespace OverSensor
{
    public class OverwatchSettings
    {

        public string VideoPath { get; set; }
        public void Load()
        {
            LoadSettingsV0(Path.Combine(Directories.UserDocumentsFolder, "Overwatch", "Settings", "Settings_v0.ini"));
        }
        private void LoadSettingsV0(String fileName)
        {
            // The default is set before reading, so a missing file, a read exception or a missing
            // VideoPath line all keep it.
            VideoPath = Path.Combine(Directories.UserDocumentsFolder, "Overwatch", "videos");
            if (File.Exists(fileName))
            {
                Logging.Debug("Loading overwatch settings file");
                try
                {
                    foreach (var line in File.ReadAllLines(fileName))
                    {
                        if (line.Trim().StartsWith("VideoPath"))
                        {
                            // Takes the text after the first '=' and trims it, so "VideoPath =
                            // D:\Clips " gives "D:\Clips". With no '=', IndexOf returns -1 and the
                            // whole line is kept. A later matching line overwrites an earlier one.
                            VideoPath = line.Substring(line.IndexOf("=", StringComparison.Ordinal) + 1).Trim().Replace("\r\n", "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.Error("Exception in reading " + fileName, ex);
                }

            }
            else
            {
                Logging.Debug("Settings file not found " + fileName + " using defaults");
            }
            Logging.Debug("Using Video Path " + VideoPath);
        }
    }
}
