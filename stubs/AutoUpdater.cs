// Stand-in for AutoUpdater.NET (not served): reads the update XML (<item><version/><url/></item>),
// compares it with the program's version, offers the update or a later reminder, reports errors.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public enum RemindLaterFormat { Minutes, Hours, Days }

    public static class AutoUpdater
    {
        public static bool LetUserSelectRemindLater { get; set; }
        public static RemindLaterFormat RemindLaterTimeSpan { get; set; }
        public static int RemindLaterAt { get; set; }
        public static bool ReportErrors { get; set; }

        private static Timer _remindTimer;

        /// <summary>
        /// In this stub the check, the prompt and the download all run synchronously on the calling
        /// thread, whereas AutoUpdater.NET checks in the background and shows its own update
        /// window.
        /// </summary>
        public static void Start(string appCast)
        {
            Version current = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            XElement item;
            try
            {
                using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                    item = XDocument.Parse(client.DownloadString(appCast)).Root;
            }
            catch (Exception ex)
            {
                if (ReportErrors)
                    MessageBox.Show(ex.Message, "更新检查失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var latest = new Version((string)item.Element("version"));
            if (latest <= current)
            {
                // This stub shows the no-update message on every check; AutoUpdater.NET shows it
                // only when ReportErrors is true.
                MessageBox.Show("当前已是最新版本，没有可用的更新。", "没有可用的更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var unit = new[] { "分钟", "小时", "天" }[(int)RemindLaterTimeSpan];
            var text = $"有新版本 {latest} 可用，当前版本 {current}。是否立即更新？" + (LetUserSelectRemindLater ? $"\n选择否将在 {RemindLaterAt} {unit}后再次提醒。" : "");
            var answer = MessageBox.Show(text, "有可用的更新", LetUserSelectRemindLater ? MessageBoxButtons.YesNo : MessageBoxButtons.OKCancel);
            if (answer == DialogResult.Yes || answer == DialogResult.OK)
                Download(new Uri(new Uri(appCast), (string)item.Element("url")));
            else if (answer == DialogResult.No)
                RemindLater(appCast);
        }

        private static void RemindLater(string appCast)
        {
            var span = RemindLaterTimeSpan == RemindLaterFormat.Days ? TimeSpan.FromDays(RemindLaterAt)
                : RemindLaterTimeSpan == RemindLaterFormat.Hours ? TimeSpan.FromHours(RemindLaterAt) : TimeSpan.FromMinutes(RemindLaterAt);
            _remindTimer?.Dispose();
            _remindTimer = new Timer { Interval = (int)Math.Max(1, span.TotalMilliseconds) };
            _remindTimer.Tick += (s, e) =>
            {
                _remindTimer.Dispose();
                _remindTimer = null;
                Start(appCast);
            };
            _remindTimer.Start();
        }

        // 下载安装包到临时目录并启动
        private static void Download(Uri url)
        {
            try
            {
                var file = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
                using (var client = new WebClient())
                    client.DownloadFile(url, file);
                Process.Start(file);
            }
            catch (Exception ex)
            {
                if (ReportErrors)
                    MessageBox.Show(ex.Message, "更新下载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
