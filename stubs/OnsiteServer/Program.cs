// Stand-in for the Onsite/Kasukon account and billing service: starts OnsiteServer on 127.0.0.1 with one account.
using System;
using System.Threading;

namespace OnsiteStandIn
{
    public static class Program
    {
        /// <summary>
        /// OnsiteServer.exe [port] [050 number] [password] [mail address] [passcode]
        /// A passcode makes the account one that still has to confirm its number (sign-up).
        /// </summary>
        public static void Main(string[] args)
        {
            OnsiteServer server = new OnsiteServer();
            OnsiteAccount account = server.AddAccount(Arg(args, 1, "05012345678"), Arg(args, 2, "pass1234"), Arg(args, 3, "user@example.org"));
            account.Passcode = Arg(args, 4, null);
            server.Start(int.Parse(Arg(args, 0, "18080")));
            Console.WriteLine("Onsite stand-in on " + server.BaseUrl + " for " + account.No050 + " / " + account.Password);
            Thread.Sleep(Timeout.Infinite);
        }

        private static string Arg(string[] args, int i, string def)
        {
            return args.Length > i ? args[i] : def;
        }
    }
}
