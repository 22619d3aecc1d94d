/*
 * Starts the main window at each station through Ui and checks its caption, tabs and panels, the
 * stored delay parameter, the log output, the closing question and the update check. The update
 * check is served by a local HttpListener. It also draws MonitorControl against FakeTool. Tests
 * share static state: SysParam settings, the ParamJsonRepo file, and the answer queue and Dialogs
 * list in Ui. Each test that starts the window stops it in finally, which clears that queue and
 * list. Answers must be queued before the action that opens a modal dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Com.Common;
using Com.ControlEx;
using Com.DrawUI;
using Com.Welrivex.Db;
using Xunit;

namespace MainForm.Tests
{
    public class StartupTests
    {
        [Theory]
        [InlineData(EmSysPosition.MainLine, "MainPanelBtnControl", false, "主线,岩棉支线,岩棉支线伺服轴,日志")]
        [InlineData(EmSysPosition.YmLine, "MainPanelBtnControl", false, "主线,岩棉支线,岩棉支线伺服轴,日志")]
        [InlineData(EmSysPosition.MdLine, "MdPanelBtnControl", false, "码垛线,日志")]
        [InlineData(EmSysPosition.TopLine, "TopPanelBtnControl", false, "上面板支线,日志")]
        [InlineData(EmSysPosition.TBmLine, "TBmPanelBtnControl", true, "面玻镁板支线,日志")]
        [InlineData(EmSysPosition.BBmLine, "BBmPanelBtnControl", true, "底玻镁板支线,日志")]
        public void Each_station_opens_its_window(EmSysPosition position, string panel, bool subPlc, string tabs)
        {
            // Ui.Start sets the station, shows the window and pumps messages for 300 ms; Ui.Stop
            // in finally disposes it so the next data row starts fresh.
            var form = Ui.Start(position);
            try
            {
                // In the test host the entry assembly is the host; the program itself is version 1.0.0.0.
                Assert.Equal($"示例净化板生产控制系统V{Assembly.GetEntryAssembly().GetName().Version}", form.Text);
                Assert.Equal("1.0.0.0", form.GetType().Assembly.GetName().Version.ToString());
                // Tab captions are joined with commas in page order, so both the order and the
                // count must match; for MdLine that is exactly two pages.
                Assert.Equal(tabs, string.Join(",", Ui.Find<TabControl>(form, "tbc").TabPages.Cast<TabPage>().Select(x => x.Text)));
                Assert.True(Ui.Find<Control>(form, panel).Visible);
                // The sub-PLC indicator is expected only for the TBmLine and BBmLine rows.
                Assert.Equal(subPlc, Ui.Find<Control>(form, "lgSubPlc").Visible);
                Assert.True(Ui.Find<Control>(form, "lgPlc").Visible);
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Delay_param_is_written_at_first_start_and_kept()
        {
            // Removing the file makes the next start take the first-start path.
            File.Delete(ParamJsonRepo.FilePath);
            // The window is started and stopped only to let startup write the default value.
            Ui.Stop(Ui.Start(EmSysPosition.MdLine));
            Assert.True(ParamJsonRepo.TryGetValue("BBM_DelayTime_Key", out BBM_DelayTimeParam param));
            Assert.Equal(0, param.DelayTime);

            // The second start must keep this stored 45 rather than write the default 0 again.
            ParamJsonRepo.SetValue("BBM_DelayTime_Key", new BBM_DelayTimeParam { DelayTime = 45 });
            Ui.Stop(Ui.Start(EmSysPosition.MdLine));
            Assert.True(ParamJsonRepo.TryGetValue("BBM_DelayTime_Key", out param));
            Assert.Equal(45, param.DelayTime);
            // A key that was never stored yields false.
            Assert.False(ParamJsonRepo.TryGetValue("NoSuchKey", out BBM_DelayTimeParam _));
        }

        [Fact]
        public void Log_page_and_file_hold_the_start()
        {
            var form = Ui.Start(EmSysPosition.TopLine);
            try
            {
                var list = Ui.All<LogListView>(form).Single();
                // The log list may fill after startup, so Ui.Until pumps for up to 5 s; the
                // message is matched in the item's third column.
                Assert.True(Ui.Until(() => list.Items.Cast<ListViewItem>().Any(x => x.SubItems[2].Text == "系统初始化成功")));
                // The log file is named after today's date in yyyy-MM-dd form inside
                // LogHelper.LogDir.
                var file = Path.Combine(LogHelper.LogDir, $"{DateTime.Now:yyyy-MM-dd}.log");
                Assert.Contains("[信息] 系统初始化成功", File.ReadAllText(file));
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Closing_asks_and_no_keeps_the_window()
        {
            var form = Ui.Start(EmSysPosition.MainLine);
            try
            {
                // The answer is queued before Close because Close opens the modal question, and
                // the Ui timer answers it by pressing that button.
                Ui.Answer(Ui.Press("否"));
                form.Close();
                // Each Dialogs entry is the caption followed by its control texts joined with '|',
                // so Contains finds the question text anywhere in it.
                Assert.Contains("请确定是否关闭系统？", Ui.Dialogs.Single());
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
            finally { Ui.Stop(form); }
        }

        [Theory]
        [InlineData(1, "有可用的更新")]
        [InlineData(0, "没有可用的更新")]
        [InlineData(-1, "更新检查失败")]
        public void Update_offers_a_newer_version_only(int newer, string caption)
        {
            // The version compared is the entry assembly's (the test host's here).
            var current = Assembly.GetEntryAssembly().GetName().Version;
            var version = newer < 0 ? null : new Version(current.Major + newer, 0, 0, 0).ToString();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18090/");
                listener.Start();
                // Serves exactly one request and then ends; as a background thread it cannot keep
                // the process alive if no request arrives.
                new Thread(() =>
                {
                    var ctx = listener.GetContext();
                    ctx.Response.StatusCode = version == null ? 404 : 200;
                    var body = Encoding.UTF8.GetBytes($"<item><version>{version}</version><url>setup.exe</url></item>");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }) { IsBackground = true }.Start();
                // Points the update check at the local listener before the window starts.
                SysParam.SysUpdateUrl = "http://127.0.0.1:18090/update.xml";
                var form = Ui.Start(EmSysPosition.MainLine);
                try
                {
                    // The result dialog is answered No, and its caption begins the recorded entry,
                    // hence StartsWith.
                    Ui.Answer(Ui.Result(DialogResult.No));
                    Ui.Click(form, "btnUpdateSys");
                    Assert.StartsWith(caption, Ui.Dialogs.Single());
                }
                finally { Ui.Stop(form); }
            }
        }
    
        [Fact]
        public void Monitor_draws_shown_items_and_repaints_on_its_interval()
        {
            // FakeTool counts every value request, shown or not.
            var tool = new FakeTool();
            using (var host = new Form { Width = 800, Height = 600 })
            {
                var monitor = new MonitorControl(tool, "pic/background_Md.bmp", "xml/drawconfig/MdDrawConfigBus.xml") { Dock = DockStyle.Fill };
                host.Controls.Add(monitor);
                host.Show();
                // A 100 ms interval over a 1000 ms pump gives about 10 paints; the range 5 to 12
                // allows for timer slack.
                monitor.SetRefreshTime(100);
                Ui.Pump(1000);
                // Three value items a paint; the reset item is a button and asks for no value.
                Assert.InRange(tool.Calls / 3, 5, 12);

                using (var bmp = new Bitmap(monitor.Width, monitor.Height))
                {
                    monitor.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    // Maps a point on a 200 x 120 grid to bitmap pixels and looks for any dark
                    // pixel (brightness below 0.5) in the 120 x 20 block there; on an
                    // 800-pixel-wide bitmap, x = 10 starts at pixel 40.
                    bool Inked(int x, int y) => Enumerable.Range(0, 120).Any(dx => Enumerable.Range(0, 20)
                        .Any(dy => bmp.GetPixel(x * bmp.Width / 200 + dx, y * bmp.Height / 120 + dy).GetBrightness() < 0.5));
                    // Only fields whose code equals FakeTool.Shown ("Height" by default) are
                    // reported as shown.
                    Assert.True(Inked(10, 10));   // Md.Height is shown
                    Assert.False(Inked(10, 30));  // Md.C00_Pasue is not
                }
            }
        }

        [Fact]
        public void Monitor_keeps_a_long_caption_and_its_value_on_one_line()
        {
            // 上面板翻板机计数 stands at (10, 30) of the main line's 200 x 120 picture.
            Bitmap FirstLine(object value)
            {
                using (var host = new Form { Width = 1920, Height = 1080 })
                {
                    var tool = new FakeTool { Shown = "Count", Value = value };
                    var monitor = new MonitorControl(tool, "pic/background.bmp", "xml/drawconfig/DrawConfigBus.xml") { Dock = DockStyle.Fill };
                    host.Controls.Add(monitor);
                    host.Show();
                    Ui.Pump(200);
                    using (var bmp = new Bitmap(monitor.Width, monitor.Height))
                    {
                        monitor.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                        return bmp.Clone(new Rectangle(0, 30 * bmp.Height / 120, bmp.Width, monitor.Font.Height), bmp.PixelFormat);
                    }
                }
            }
            // Passes if at least one pixel differs between an empty value and 12, which means the
            // value is drawn in the same strip as the caption.
            using (Bitmap empty = FirstLine(""), twelve = FirstLine(12))
                Assert.Contains(Enumerable.Range(0, empty.Width * empty.Height),
                    i => empty.GetPixel(i % empty.Width, i / empty.Width) != twelve.GetPixel(i % empty.Width, i / empty.Width));
        }

        /// <summary>
        /// Answers every monitor field with one fixed value and shows only the field named by
        /// Shown.
        /// </summary>
        private class FakeTool : IDrawDescribeTool
        {
            public int Calls;
            public string Shown = "Height";
            public object Value = 8888;

            /// <summary>
            /// Every call counts, and isShow is set true only for the matching field code, so
            /// hidden fields still cost a call.
            /// </summary>
            public object GetDescribeVaule(string devicecode, string filedcode, ref bool isShow)
            {
                Calls++;
                isShow = filedcode == Shown;
                return Value;
            }

            /// <summary>
            /// Resetting does nothing, so pressing a reset item has no effect in these tests.
            /// </summary>
            public void DoReset(string deviceCode) { }
        }
    }
}
