/*
 * Part of the stand-in server: its start. Opens the shop's database and serves the actions on the
 * given port until the process ends.
 */
using System;
using DataAgent;

namespace AgentServer
{
    internal static class Program
    {
        /// <summary>
        /// AgentServer.exe [port] [database file]
        /// </summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2567;
            Store.DefaultFile = args.Length > 1 ? args[1] : "Main.db";
            new Store();
            new Server(port).Start();
            Console.WriteLine("AgentServer listening on port " + port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
