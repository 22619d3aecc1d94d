/*
 * Builds a bar of six buttons whose clicks all go to the btnClick handler inherited from
 * PanelBtnBaseControl; SetBtnStyle then repaints only the pause button from the hot-press device's
 * pause flag.
 */
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.MainForm
{
    /// <summary>
    /// 热压机顶部按钮
    /// </summary>
    public partial class MdPanelBtnControl : PanelBtnBaseControl
    {
        public MdPanelBtnControl()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the button fields are null
            // until it creates them.
            btnDeviceOp.Click += btnClick;
            btnReset.Click += btnClick;
            btnPause.Click += btnClick;
            btnInfo.Click += btnClick;

            btnMdStartHot.Click += btnClick;
            btnMdStopHot.Click += btnClick;
        }


        public override void SetBtnStyle()
        {
            MdDevice md = DeviceManager.Instance.Md;
            // With no device yet, the pause button keeps whatever look it last had.
            if (md == null)
                return;

            if (md.MdCom.C00_Pasue)
            {
                btnPause.Text = "恢复进料";
                btnPause.Style = UIStyle.Orange;
                btnPause.Symbol = 61515;
            }
            else
            {
                // These values match the designer defaults, so an unpaused device looks as it did
                // at startup.
                btnPause.Text = "暂停进料";
                btnPause.Style = UIStyle.Blue;
                btnPause.Symbol = 61516;
            }
        }
    }
}
