/*
 * Each SetValue call copies the Count text of DeviceManager.Instance.Ym into lblCount; between
 * calls the label keeps its last text, first the designer's 计数：--.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 岩棉支线数据（叠加在监控画面上）
    /// </summary>
    public partial class YmOpControl : System.Windows.Forms.UserControl
    {
        public YmOpControl(UIForm form)
        {
            InitializeComponent();
        }

        /// <summary>显示设备当前值</summary>
        public void SetValue()
        {
            var device = DeviceManager.Instance.Ym;
            lblCount.Text = $"计数：{device.GetValueText("Count")}";
        }
    }
}
