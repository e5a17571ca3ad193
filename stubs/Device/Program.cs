// Stand-in for an Android phone: the console start of the device, commands on stdin.
using System;
using System.IO;

namespace StandIn
{
    static class Program
    {
        /// <summary>
        /// Device [DATA_FOLDER]: starts the app on a phone whose data folder is DATA_FOLDER (default
        /// TMP/catalogue-device), then reads one command a line until quit or the end of input.
        /// </summary>
        static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            var device = new Device(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "catalogue-device"));
            var echo = Console.IsInputRedirected;
            try
            {
                device.Start();
                Console.Write(device.Run("screen"));
            }
            catch (DeviceException e)
            {
                Report(e);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (echo)
                {
                    Console.WriteLine("> " + line);
                }
                try
                {
                    Console.Write(device.Run(line));
                }
                catch (DeviceException e)
                {
                    Report(e);
                }
                if (line.Trim() == "quit")
                {
                    break;
                }
            }
            device.Quit();
            return 0;
        }

        static void Report(DeviceException e)
        {
            Console.WriteLine("error: " + e.Message);
            if (e.InnerException != null)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }
}
