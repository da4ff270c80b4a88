namespace OverSensor
{
    public class OverwatchConsts
    {
        /// <summary>
        /// 30000 ms means the folder is checked at most every 30 seconds.
        /// </summary>
        public const long  TimeBetweenVideoFolderExistenceChecksInMs = 30000; //only check the video folder each x seconds. This ensures a shitty FTP cannot cause stutters
    }
}
