// Stand-ins for the S7.Net client (S7netplus) and the OPC UA client (neither is served): both speak a
// line protocol over TCP to the controllers' stand-in (stubs/LineSim): "R addr" -> value, "W addr value" -> OK.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace S7.Net
{
    public enum CpuType { S7200, S7300, S7400, S71200, S71500 }

    public class Plc
    {
        private readonly LineLink _link;

        /// <summary>
        /// cpu, rack and slot are ignored in this stub and the port is fixed at 102; S7.Net uses
        /// them to set up the connection to the CPU.
        /// </summary>
        public Plc(CpuType cpu, string ip, short rack, short slot)
        {
            _link = new LineLink(ip, 102);
        }

        public bool IsConnected => _link.Connected;

        public void Open() => _link.Open();

        /// <summary>DBX读出bool，DBW读出ushort，其余读出uint</summary>
        public object Read(string variable)
        {
            var value = _link.Read(variable);
            if (variable.Contains("DBX")) return value != 0;
            if (variable.Contains("DBW")) return (ushort)value;
            return (uint)value;
        }

        /// <summary>
        /// Any value goes out as a double here, while S7.Net writes it in the type the address
        /// names (bit, word or double word).
        /// </summary>
        public void Write(string variable, object value) => _link.Write(variable, value);
    }

    internal class LineLink
    {
        private readonly string _host;
        private readonly int _port;
        private readonly object _lock = new object();
        private TcpClient _tcp;
        private StreamReader _reader;
        private StreamWriter _writer;

        public LineLink(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public bool Connected => _tcp != null;

        public void Open()
        {
            lock (_lock)
            {
                Close();
                var tcp = new TcpClient();
                try
                {
                    if (!tcp.ConnectAsync(_host, _port).Wait(3000))
                        throw new TimeoutException($"连接{_host}:{_port}超时");
                }
                catch (Exception ex)
                {
                    tcp.Close();
                    throw ex is AggregateException agg ? agg.InnerException : ex;
                }
                tcp.ReceiveTimeout = 3000;
                _reader = new StreamReader(tcp.GetStream());
                _writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\n" };
                _tcp = tcp;
            }
        }

        public void Close()
        {
            lock (_lock)
            {
                _tcp?.Close();
                _tcp = null;
            }
        }

        public double Read(string address) => double.Parse(Call("R " + address), CultureInfo.InvariantCulture);

        public void Write(string address, object value)
        {
            if (Call($"W {address} {Convert.ToDouble(value).ToString(CultureInfo.InvariantCulture)}") != "OK")
                throw new IOException($"写入{address}失败");
        }

        private string Call(string line)
        {
            lock (_lock)
            {
                if (_tcp == null) throw new IOException($"未连接到{_host}:{_port}");
                try
                {
                    _writer.WriteLine(line);
                    return _reader.ReadLine() ?? throw new IOException($"{_host}:{_port}连接已断开");
                }
                catch
                {
                    Close();
                    throw;
                }
            }
        }
    }
}

namespace OpcUaHelper
{
    public class OpcUaClient
    {
        private S7.Net.LineLink _link;

        public bool Connected => _link != null && _link.Connected;

        /// <summary>连接服务器，地址形如 opc.tcp://127.0.0.1:4840</summary>
        public void ConnectServer(string url)
        {
            var uri = new Uri(url);
            _link?.Close();
            _link = new S7.Net.LineLink(uri.Host, uri.Port);
            _link.Open();
        }

        public T ReadNode<T>(string tag) => (T)Convert.ChangeType(Link.Read(tag), typeof(T));

        public void WriteNode<T>(string tag, T value) => Link.Write(tag, value);

        private S7.Net.LineLink Link => _link ?? throw new IOException("未连接OPC服务器");
    }
}
