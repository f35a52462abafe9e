using System;
using System.Configuration;
using System.Threading;

namespace EvvavexApi
{
    /// <summary>
    /// Runs the server replacement until the process ends, at the URL given as the first argument
    /// or else at ApiBaseUrl.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ApiBaseUrl"];
            new ApiServer(prefix).Start();
            Console.WriteLine("Evvavex server replacement listening at " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
