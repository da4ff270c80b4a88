/*
 * Starts the Overwatch sensor through its game interface, then ticks it every 100 ms without end.
 */
using System;
using System.Drawing;
using System.Threading;
using OverSensor;
using SensorShared.GameManagement;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            IGame game = new OverwatchSensorMain();
            game.OnInit();
            game.OnGameStart();
            game.IsRunning = true;
            Console.WriteLine("Watching for " + game.GameName + " highlights");
            // One 1x1 bitmap serves as the frame for every tick.
            var frame = new Bitmap(1, 1);
            while (true)
            {
                game.DoTick(frame, true);
                Thread.Sleep(100);
            }
        }
    }
}
