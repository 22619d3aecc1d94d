/*
 * SetYmDeviceStatus refreshes both indicators from the shared DeviceManager instance; nothing
 * changes on screen until a caller invokes it.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 岩棉支线伺服轴
    /// </summary>
    public partial class YmRwlAxisCompentControl : System.Windows.Forms.UserControl
    {
        public YmRwlAxisCompentControl(UIForm form)
        {
            InitializeComponent();
        }

        /// <summary>岩棉支线设备的连接状态及伺服轴位置</summary>
        public void SetYmDeviceStatus()
        {
            // The light is on only while OpcConnection is true, otherwise off (red, per the
            // designer's OffColor).
            lgConn.State = DeviceManager.Instance.OpcConnection ? UILightState.On : UILightState.Off;
            lblAxisPos.Text = $"伺服轴位置：{DeviceManager.Instance.Ym.GetValueText("AxisPos")}";
        }
    }
}
