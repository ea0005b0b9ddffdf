// Stand-in for DigiDocService, the signing service's SOAP server, which can't be had here: a small
// working replacement, not the real service. It answers the two operations that wssDigiDoc calls,
// StartSession and CloseSession, for DDOC 1.3 documents whose data files are hash codes.
using System;
using System.Threading;

namespace DigiDocServiceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono DigiDocService.exe http://127.0.0.1:<port>/DigiDocService");
                return 2;
            }
            using (Server server = new Server(args[0]))
            {
                server.Start();
                Console.WriteLine("DigiDocService stand-in listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
