/*
 * Device data grid with one row per device item, each row tagged with its device; the designer's
 * 500 ms timer rereads every value through GetValueText.
 */
using System;
using System.Windows.Forms;
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.View
{
    /// <summary>
    /// 设备操作界面：各设备的数据项及当前值
    /// </summary>
    public partial class OpForm : UIForm
    {
        public OpForm()
        {
            InitializeComponent();
            foreach (var device in DeviceManager.Instance.AllDevices)
                foreach (var item in device.Items)
                    lvDevice.Items.Add(new ListViewItem(new[] { device.Code, item, "" }) { Tag = device });
            // Values are filled once here so the column is not blank until the first tick.
            timer_Tick(this, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            foreach (ListViewItem row in lvDevice.Items)
                row.SubItems[2].Text = ((DeviceBase)row.Tag).GetValueText(row.SubItems[1].Text);
        }
    }
}
