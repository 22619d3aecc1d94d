/*
 * Drives the program's main form in each line position against Ui.Server and checks connection
 * lights, the values shown and the values buttons write back. Tests seed an address in
 * Server.Values before starting the form, act through buttons and prepared dialog answers, then
 * compare Ui.Value of the address with the expected number. Connection tests stop and restart the
 * server and back-date the last connect time by 31 seconds so a reconnect follows without waiting
 * out the retry interval. Every test that starts a form stops it in finally, and tests that change
 * static settings put them back there too.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Common;
using Com.DrawUI;
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Com.Welrivex.View;
using Sunny.UI;
using Xunit;

namespace MainForm.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// True only when the UILight found under that name is in state On.
        /// </summary>
        private static bool Light(Control root, string name) => Ui.Find<UILight>(root, name).State == UILightState.On;

        [Fact]
        public void Main_plc_and_servo_lights_follow_the_opc_server()
        {
            var form = Ui.Start(EmSysPosition.YmLine);
            try
            {
                // In the YmLine position both lgPlc and lgConn must come on while the server runs,
                // and both go off once it stops.
                Assert.True(Ui.Until(() => Light(form, "lgPlc") && Light(form, "lgConn")));
                Ui.Server.Stop();
                Assert.True(Ui.Until(() => !Light(form, "lgPlc") && !Light(form, "lgConn")));
                Ui.Server.Start(102, 4840);
                // A short Pump(500) after restarting the server is not enough: the form waits for
                // its retry interval, so lgPlc stays off.
                Ui.Pump(500);
                Assert.False(Light(form, "lgPlc"));
                // 30 s after the last try the tick connects again.
                form.GetType().GetField("_lastConnectPlcDate", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(form, DateTime.Now.AddSeconds(-31));
                Assert.True(Ui.Until(() => Light(form, "lgPlc") && Light(form, "lgConn")));
            }
            finally { Ui.Stop(form); }
        }

        /// <summary>
        /// BBm and TBm lines each have their own PLC index; the sub-PLC light must follow the
        /// server going down and coming back.
        /// </summary>
        [Theory]
        [InlineData(EmSysPosition.BBmLine, DeviceManager.BBmPlcIndex)]
        [InlineData(EmSysPosition.TBmLine, DeviceManager.TBmPlcIndex)]
        public void Sub_plc_light_follows_the_s7_plc(EmSysPosition position, int index)
        {
            var form = Ui.Start(position);
            try
            {
                Assert.True(Ui.Until(() => Light(form, "lgSubPlc")));
                Ui.Server.Stop();
                Assert.True(Ui.Until(() => !Light(form, "lgSubPlc")));
                Ui.Server.Start(102, 4840);
                // Same back-dating as for the main PLC, here through LastDicConnectTime of that
                // line's PLC parameters.
                DeviceManager.Instance.GetPlcParam(index).LastDicConnectTime = DateTime.Now.AddSeconds(-31);
                Assert.True(Ui.Until(() => Light(form, "lgSubPlc")));
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Bad_plc_address_is_logged_and_retried()
        {
            var failures = 0;
            // The prefix must match the program's log text exactly, including the full-width
            // parentheses and the address 127.0.0.2.
            Action<DateTime, string, string> count = (t, level, msg) => { if (msg.StartsWith("连接PLC1（127.0.0.2）失败")) failures++; };
            LogHelper.Logged += count;
            SysParam.BBmPlcIp = "127.0.0.2";
            var form = Ui.Start(EmSysPosition.BBmLine);
            try
            {
                // One failure is logged during start-up and none more within the following
                // Pump(500), so the form does not retry on every tick.
                Assert.Equal(1, failures);
                Ui.Pump(500);
                Assert.Equal(1, failures);
                Assert.False(Light(form, "lgSubPlc"));
                // Back-dating the last connect time triggers exactly one more attempt, taking the
                // count from 1 to 2.
                DeviceManager.Instance.GetPlcParam(DeviceManager.BBmPlcIndex).LastDicConnectTime = DateTime.Now.AddSeconds(-31);
                Assert.True(Ui.Until(() => failures == 2));
            }
            finally
            {
                LogHelper.Logged -= count;
                SysParam.BBmPlcIp = "127.0.0.1";
                Ui.Stop(form);
            }
        }

        /// <summary>
        /// Each row pairs a controller address with the device and item the program shows for it
        /// and the overlay label that displays it; OPC UA addresses take the form
        /// ns=2;s=Device.Item, S7 ones DB1.DBW2 (word) or DB1.DBD4 (double word).
        /// </summary>
        [Theory]
        [InlineData(EmSysPosition.MdLine, "ns=2;s=Md.Height", "Md", "Height", "MdHeightAddControl", "lblHeight", "高度：")]
        [InlineData(EmSysPosition.BBmLine, "DB1.DBW2", "BBm", "Count", "BBmCountOpControl", "lblCount", "计数：")]
        [InlineData(EmSysPosition.BBmLine, "DB1.DBD4", "BBm", "Length", "BBmCountOpControl", "lblLength", "长度：")]
        [InlineData(EmSysPosition.TopLine, "ns=2;s=TopFhj.Count", "TopFhj", "Count", "TopCountOpControl", "lblCount", "计数：")]
        [InlineData(EmSysPosition.YmLine, "ns=2;s=Ym.Count", "Ym", "Count", "YmOpControl", "lblCount", "计数：")]
        [InlineData(EmSysPosition.YmLine, "ns=2;s=Ym.AxisPos", "Ym", "AxisPos", "YmRwlAxisCompentControl", "lblAxisPos", "伺服轴位置：")]
        public void Controller_values_show_on_overlay_and_device_window(EmSysPosition position, string address, string device, string item, string overlay, string label, string caption)
        {
            // Next(100, 60000) gives 100 to 59999, which still fits the ushort read for DBW
            // addresses, and the value is seeded before the form starts so the first read already
            // sees it.
            var value = new Random().Next(100, 60000);
            Ui.Server.Values[address] = value;
            var form = Ui.Start(position);
            try
            {
                var text = Ui.Find<Label>(Ui.Find<Control>(form, overlay), label);
                // The expected text is caption plus number, e.g. 计数：1234; the label's current text
                // is passed as the failure message.
                Assert.True(Ui.Until(() => text.Text == caption + value), text.Text);

                var tool = DrawTool(form);
                var isShow = false;
                // The drawing tool must give the same value for the device and item and set isShow
                // to true.
                Assert.Equal(value.ToString(), tool.GetDescribeVaule(device, item, ref isShow)?.ToString());
                Assert.True(isShow);

                Ui.Click(form, "btnDeviceOp");
                var list = Ui.Find<ListView>(Ui.OpenForm<OpForm>(), "lvDevice");
                // The device window lists device, item and value in columns 0, 1 and 2, and the
                // row is waited for since it fills in later.
                Assert.True(Ui.Until(() => list.Items.Cast<ListViewItem>()
                    .Any(x => x.Text == device && x.SubItems[1].Text == item && x.SubItems[2].Text == value.ToString())));
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Reset_item_on_the_md_monitor_writes_error_reset()
        {
            // Seeded with 0, so a 1 afterwards can only come from the click.
            Ui.Server.Values["ns=2;s=Md.C10_ErrorRset"] = 0;
            var form = Ui.Start(EmSysPosition.MdLine);
            try
            {
                // Single fails if the MdLine form holds no MonitorControl or more than one.
                var monitor = Ui.All<MonitorControl>(form).Single();
                // The reset item stands at (10, 80) of the 200 x 120 picture.
                var point = new System.Drawing.Point(10 * monitor.Width / 200 + 5, 80 * monitor.Height / 120 + 5);
                // OnMouseClick is protected, so it is invoked by reflection instead of sending a
                // real mouse click.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(monitor, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
                Assert.Equal(1, Ui.Value("ns=2;s=Md.C10_ErrorRset"));
            }
            finally { Ui.Stop(form); }
        }

        /// <summary>
        /// Each reset address must stay 0 after 否 and become 1 after 是; TBmLine has two reset
        /// buttons with separate addresses.
        /// </summary>
        [Theory]
        [InlineData(EmSysPosition.MdLine, "btnReset", "ns=2;s=Md.C10_ErrorRset")]
        [InlineData(EmSysPosition.BBmLine, "btnReset", "DB1.DBX0.1")]
        [InlineData(EmSysPosition.TBmLine, "btnReset", "DB2.DBX0.1")]
        [InlineData(EmSysPosition.TopLine, "btnReset", "ns=2;s=TopFhj.ErrReset")]
        [InlineData(EmSysPosition.TBmLine, "btnFhjReset", "ns=2;s=TBmFhj.ErrReset")]
        public void Reset_writes_only_after_yes(EmSysPosition position, string button, string address)
        {
            Ui.Server.Values[address] = 0;
            var form = Ui.Start(position);
            try
            {
                Ui.Answer(Ui.Press("否"));
                Ui.Click(form, button);
                Assert.Equal(0, Ui.Value(address));
                Ui.Answer(Ui.Press("是"));
                Ui.Click(form, button);
                // The confirmation text is checked after the 是 round, as the last dialog shown.
                Assert.Contains("请确定是否需要进行复位操作", Ui.Dialogs.Last());
                Assert.Equal(1, Ui.Value(address));
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Forced_reset_needs_the_right_code()
        {
            const string address = "ns=2;s=TopFhj.FbForceReset";
            Ui.Server.Values[address] = 0;
            var form = Ui.Start(EmSysPosition.TopLine);
            try
            {
                Ui.Answer(Ui.Captcha(false));
                Ui.Click(form, "btnTopFbFsReset");
                // A wrong code shows exactly 验证码错误，请重新输入 and writes nothing; only the right code
                // writes 1 to FbForceReset.
                Assert.Equal("验证码错误，请重新输入", Ui.Dialogs.Last());
                Assert.Equal(0, Ui.Value(address));
                Ui.Answer(Ui.Captcha(true));
                Ui.Click(form, "btnTopFbFsReset");
                Assert.Equal(1, Ui.Value(address));
            }
            finally { Ui.Stop(form); }
        }

        [Theory]
        [InlineData(EmSysPosition.BBmLine, "DB1.DBX0.0")]
        [InlineData(EmSysPosition.TBmLine, "DB2.DBX0.0")]
        public void Sub_line_start_and_stop(EmSysPosition position, string address)
        {
            var form = Ui.Start(position);
            try
            {
                // Both sub lines use the same button name btnBBmStart; start sets DBX0.0 of their
                // own DB (DB1 or DB2) to 1 and stop sets it to 0.
                var button = Ui.Find<Button>(form, "btnBBmStart");
                Ui.Answer(Ui.Press("是"));
                button.PerformClick();
                Assert.True(Ui.Until(() => button.Text == "停止生产" && Ui.Value(address) == 1));
                Ui.Answer(Ui.Press("是"));
                button.PerformClick();
                Assert.True(Ui.Until(() => button.Text == "开始生产" && Ui.Value(address) == 0));
            }
            finally { Ui.Stop(form); }
        }

        [Theory]
        [InlineData(EmSysPosition.MdLine)]
        [InlineData(EmSysPosition.TopLine)]
        public void Pause_turns_to_resume_once_the_plc_reports_it(EmSysPosition position)
        {
            // TopLine writes the Md pause address as well, so both positions are checked on
            // Md.C00_Pasue.
            const string address = "ns=2;s=Md.C00_Pasue";
            Ui.Server.Values[address] = 0;
            var form = Ui.Start(position);
            try
            {
                var button = Ui.Find<Button>(form, "btnPause");
                Ui.Answer(Ui.Press("是"));
                button.PerformClick();
                // The write is done by the time the click returns, while the caption change is
                // only waited for.
                Assert.Equal(1, Ui.Value(address));
                Assert.True(Ui.Until(() => button.Text == "恢复进料"));
                Ui.Answer(Ui.Press("是"));
                button.PerformClick();
                Assert.Equal(0, Ui.Value(address));
                Assert.True(Ui.Until(() => button.Text == "暂停进料"));
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Hot_press_start_writes_0_and_stop_writes_1()
        {
            const string address = "ns=2;s=Md.C02_HotStop";
            // Seeded with 5, neither 0 nor 1, so both asserts prove a write took place.
            Ui.Server.Values[address] = 5;
            var form = Ui.Start(EmSysPosition.MdLine);
            try
            {
                Ui.Answer(Ui.Press("是"));
                Ui.Click(form, "btnMdStartHot");
                Assert.Equal(0, Ui.Value(address));
                Ui.Answer(Ui.Press("是"));
                Ui.Click(form, "btnMdStopHot");
                Assert.Equal(1, Ui.Value(address));
            }
            finally { Ui.Stop(form); }
        }

        [Theory]
        [InlineData(EmSysPosition.YmLine, "YmOpControl", 955, 700)]
        [InlineData(EmSysPosition.MdLine, "MdHeightAddControl", 1600 - 250 - 150, 1360 - 220 - 50)]
        public void Overlays_follow_the_window_width(EmSysPosition position, string overlay, int wideLeft, int compactLeft)
        {
            var form = Ui.Start(position);
            try
            {
                var control = Ui.Find<Control>(form, overlay);
                form.Width = 1600;
                // Left is read right after each width change, so the overlay must move during the
                // resize itself, not on a later tick.
                Assert.Equal(wideLeft, control.Left);
                form.Width = 1360;
                Assert.Equal(compactLeft, control.Left);
            }
            finally { Ui.Stop(form); }
        }

        [Fact]
        public void Unknown_device_is_not_shown_and_its_reset_is_logged()
        {
            // A bare UIForm is enough here, with no line position or connection; isShow starts
            // true so the test can see it cleared.
            var tool = DrawTool(new UIForm());
            var isShow = true;
            tool.GetDescribeVaule("Nope", "Count", ref isShow);
            Assert.False(isShow);
            string logged = null;
            Action<DateTime, string, string> keep = (t, level, msg) => logged = msg;
            LogHelper.Logged += keep;
            // DoReset on an unknown device must log a message naming it instead of throwing, since
            // an exception would fail the test.
            try { tool.DoReset("Nope"); }
            finally { LogHelper.Logged -= keep; }
            Assert.Contains("Nope", logged);
        }

        /// <summary>The program's drawing tool (internal), reached through the interface it implements.</summary>
        private static IDrawDescribeTool DrawTool(UIForm form) =>
            (IDrawDescribeTool)Activator.CreateInstance(typeof(Com.Welrivex.MainForm.MainForm).Assembly
                .GetType("Com.Welrivex.MainForm.DrawDescribelTool"), form);
    }
}
