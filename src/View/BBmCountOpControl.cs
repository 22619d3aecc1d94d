/*
 * Overlay card whose labels show "--" until SetValue copies the BBm device's current count and
 * length; the control has no timer of its own.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 底玻镁板支线数据（叠加在监控画面上）
    /// </summary>
    public partial class BBmCountOpControl : System.Windows.Forms.UserControl
    {
        public BBmCountOpControl(UIForm form)
        {
            InitializeComponent();
        }

        /// <summary>显示设备当前值</summary>
        public void SetValue()
        {
            var device = DeviceManager.Instance.BBm;
            // Values are looked up by item key, here "Count" and "Length".
            lblCount.Text = $"计数：{device.GetValueText("Count")}";
            lblLength.Text = $"长度：{device.GetValueText("Length")}";
        }
    }
}
