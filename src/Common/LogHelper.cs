/*
 * Appends each message, with a millisecond timestamp and a level, to a file for the current day
 * under the program's logs folder, then raises Logged so views can show it. The lock serializes
 * file writes across threads, and the event is raised afterwards on the caller's thread.
 */
using System;
using System.IO;
using Com.Welrivex.Db;

namespace Com.Common
{
    /// <summary>
    /// 日志：写入程序目录 logs/yyyy-MM-dd.log，并通知日志界面
    /// </summary>
    public static class LogHelper
    {
        private static readonly object Lock = new object();

        /// <summary>新日志：时间、级别、内容</summary>
        public static event Action<DateTime, string, string> Logged;

        public static string LogDir { get; } = Path.Combine(SysParam.AppDir, "logs");

        public static void Info(string msg) => Write("信息", msg);

        public static void Error(string msg) => Write("错误", msg);

        private static void Write(string level, string msg)
        {
            var now = DateTime.Now;
            lock (Lock)
            {
                Directory.CreateDirectory(LogDir);
                File.AppendAllText(Path.Combine(LogDir, $"{now:yyyy-MM-dd}.log"), $"{now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {msg}{Environment.NewLine}");
            }
            Logged?.Invoke(now, level, msg);
        }
    }
}
