/*
 * Wires all four buttons to the inherited btnClick handler, and SetBtnStyle repaints the start
 * button from SysParam.BBmStart.
 */
using Com.Welrivex.Db;
using Sunny.UI;

namespace Com.Welrivex.MainForm
{
    public partial class BBmPanelBtnControl : PanelBtnBaseControl
    {
        public BBmPanelBtnControl()
        {
            InitializeComponent();

            btnBBmStart.Click += btnClick;
            btnDeviceOp.Click += btnClick;
            btnReset.Click += btnClick;
            btnInfo.Click += btnClick;
        }

        public override void SetBtnStyle()
        {
            // The button's Text doubles as state: ButtonClickOp.DoBtnBBmStart compares it with
            // "开始生产" to choose between starting and stopping.
            if (SysParam.BBmStart)
            {
                btnBBmStart.Text = "停止生产";
                btnBBmStart.Style = UIStyle.Orange;
                btnBBmStart.Symbol = 61516;
            }
            else
            {
                btnBBmStart.Text = "开始生产";
                btnBBmStart.Style = UIStyle.Blue;
                btnBBmStart.Symbol = 61515;
            }

        }
    }
}
