// Stand-in for the store's Microsoft SQL Server: listens for TDS on 127.0.0.1 and runs each
// statement on PostgreSQL. Arguments: port database user password npgsql-connection-string.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: SqlServer.exe port database user password npgsql-connection-string");
                return 2;
            }
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, args[1], args[2], args[3], args[4]);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
