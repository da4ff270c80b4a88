// Stand-in for the sensor host's library SensorCore, which is not to be had: only what OverSensor uses.
using System;

namespace SensorCore
{
    public static class Directories
    {
        public static string UserDocumentsFolder { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }

    public static class Logging
    {
        public static void Debug(string message)
        {
            Console.Error.WriteLine(message);
        }

        public static void Error(string message, Exception ex)
        {
            Console.Error.WriteLine(message + ": " + ex);
        }
    }
}
