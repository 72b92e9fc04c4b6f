// Stand-in for Microsoft SQL Server (and its SQL Browser service): a small TDS server that
// hands every statement to MariaDB through MySqlConnector. Only the parts of TDS that
// System.Data.SqlClient sends are spoken; see Session.cs, Tds.cs, TdsTypes.cs and Rewriter.cs.
// Usage: SqlServer <tds port> <browser udp port> <mariadb port>   (listens on 127.0.0.1 only)
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int tdsPort = args.Length > 0 ? int.Parse(args[0]) : 1433;
            int browserPort = args.Length > 1 ? int.Parse(args[1]) : 1434;
            int mariaPort = args.Length > 2 ? int.Parse(args[2]) : 3306;

            new Thread(() => Browser(browserPort, tdsPort)) { IsBackground = true }.Start();

            var listener = new TcpListener(IPAddress.Loopback, tdsPort);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{tdsPort} (browser udp {browserPort}) -> MariaDB 127.0.0.1:{mariaPort}");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, mariaPort).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// SQL Browser (SSRP): answers an instance lookup (CLNT_UCAST_INST, 0x04) or a broadcast
        /// (0x02/0x03) with the one TCP port every instance name shares here.
        /// </summary>
        static void Browser(int udpPort, int tdsPort)
        {
            using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            while (true)
            {
                IPEndPoint from = null;
                byte[] req;
                try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                if (req.Length == 0 || req[0] < 0x02 || req[0] > 0x04) continue;
                string instance = req[0] == 0x04 ? Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                string text = $"ServerName;{Environment.MachineName};InstanceName;{instance};IsClustered;No;Version;15.0.2000.5;tcp;{tdsPort};;";
                byte[] body = Encoding.ASCII.GetBytes(text);
                byte[] resp = new byte[body.Length + 3];
                resp[0] = 0x05;
                BitConverter.GetBytes((ushort)body.Length).CopyTo(resp, 1);
                body.CopyTo(resp, 3);
                udp.Send(resp, resp.Length, from);
            }
        }
    }
}
