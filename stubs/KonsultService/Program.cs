/*
 * Runs Service on the given port and file indefinitely.
 */
using System;
using System.Threading;

namespace KonsultService
{
    static class Program
    {
        /// <summary>Arguments: [port, default 8085] [data file, default konsult-data.json].</summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string dataFile = args.Length > 1 ? args[1] : "konsult-data.json";
            new Service(port, dataFile).Start();
            Console.WriteLine("Konsult service stand-in on http://127.0.0.1:" + port + "/ with " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
