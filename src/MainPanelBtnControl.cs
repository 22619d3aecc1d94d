/*
 * Main-line button panel: each button's click is forwarded through OnBtnClick, and SetBtnStyle
 * switches the start button between start and stop.
 */
using Com.Welrivex.Db;
using Com.Welrivex.Device;
using Sunny.UI;

namespace Com.Welrivex.MainForm
{
    /// <summary>
    /// 主线按钮
    /// </summary>
    public partial class MainPanelBtnControl : PanelBtnBaseControl
    {
        public MainPanelBtnControl()
        {
            InitializeComponent();

            // All five buttons share one handler, so subscribers tell them apart by the sender
            // argument.
            btnDeviceOp.Click += btnClick;
            btnCreateTask.Click += btnClick;
            btnStart.Click += btnClick;
            btnDbQtyOp.Click += btnClick;
            btnInfo.Click += btnClick;
        }

        public override void SetBtnStyle()
        {
            // 当前批次生产中时显示停止生产
            var batch = DeviceManager.Instance.Batch.CurBatch;
            // Only a batch in the Begin state shows stop; a null batch or any other state shows
            // start.
            if (batch != null && batch.State == (int)EmBatchState.Begin)
            {
                btnStart.Text = "停止生产";
                btnStart.Style = UIStyle.Orange;
                btnStart.Symbol = 61516;
            }
            else
            {
                btnStart.Text = "开始生产";
                btnStart.Style = UIStyle.Blue;
                btnStart.Symbol = 61515;
            }
        }
    }
}
