/*
 * Overlay card whose height label shows "--" until SetValue copies the Md device's current
 * "Height" value; the control has no timer of its own.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 码垛线数据（叠加在监控画面上）
    /// </summary>
    public partial class MdHeightAddControl : System.Windows.Forms.UserControl
    {
        public MdHeightAddControl(UIForm form)
        {
            InitializeComponent();
        }

        /// <summary>显示设备当前值</summary>
        public void SetValue()
        {
            var device = DeviceManager.Instance.Md;
            lblHeight.Text = $"高度：{device.GetValueText("Height")}";
        }
    }
}
