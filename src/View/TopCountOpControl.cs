/*
 * Shows the TopFhj device's count: each SetValue call copies its Count text from the shared
 * DeviceManager instance into lblCount as 计数：value.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 上面板翻板机数据（叠加在监控画面上）
    /// </summary>
    public partial class TopCountOpControl : System.Windows.Forms.UserControl
    {
        public TopCountOpControl(UIForm form)
        {
            InitializeComponent();
        }

        /// <summary>显示设备当前值</summary>
        public void SetValue()
        {
            var device = DeviceManager.Instance.TopFhj;
            lblCount.Text = $"计数：{device.GetValueText("Count")}";
        }
    }
}
