// Stand-in for the line's controllers: the sub lines' S7 PLCs (port 102) and the main line's OPC UA
// server (port 4840) on 127.0.0.1. Keeps each address's value (0 until written) and prints every write.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LineSim
{
    public class LineServer
    {
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public ConcurrentDictionary<string, double> Values { get; } = new ConcurrentDictionary<string, double>();

        public static void Main(string[] args)
        {
            var server = new LineServer();
            // Ports 102 and 4840 are only borrowed: nothing on them understands S7 or OPC UA,
            // unlike a real PLC or OPC UA server on these ports.
            server.Start(102, 4840);
            Console.WriteLine("控制器模拟程序已启动：S7 127.0.0.1:102，OPC 127.0.0.1:4840");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(params int[] ports)
        {
            foreach (var port in ports)
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                _listeners.Add(listener);
                new Thread(() => Accept(listener, port)) { IsBackground = true }.Start();
            }
        }

        /// <summary>停止监听并断开所有连接</summary>
        public void Stop()
        {
            lock (_clients)
            {
                _listeners.ForEach(x => x.Stop());
                _listeners.Clear();
                _clients.ForEach(x => x.Close());
                _clients.Clear();
            }
        }

        private void Accept(TcpListener listener, int port)
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client);
                    new Thread(() => Serve(client, port)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client, int port)
        {
            try
            {
                using (client)
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var parts = line.Split(' ');
                        if (parts[0] == "W" && parts.Length == 3 && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                        {
                            Values[parts[1]] = value;
                            Console.WriteLine($"{DateTime.Now:HH:mm:ss} 端口{port} 写入 {parts[1]} = {parts[2]}");
                            writer.WriteLine("OK");
                        }
                        else if (parts[0] == "R" && parts.Length == 2)
                            writer.WriteLine(Values.TryGetValue(parts[1], out var v) ? v.ToString(CultureInfo.InvariantCulture) : "0");
                        else
                            writer.WriteLine("ERR");
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
